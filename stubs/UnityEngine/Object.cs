// Stands in for the Unity engine, which can't run here: objects, components and the scene, with
// only the members that the scripts and the example use.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Only tests for null; Unity also treats a destroyed object as false.
        /// </summary>
        public static implicit operator bool(Object o)
        {
            return o != null;
        }
    }

    public class GameObject : Object
    {
        static readonly List<GameObject> scene = new List<GameObject>();
        readonly List<Component> components = new List<Component>();

        public string tag { get; set; }
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; private set; }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        // The host empties the scene before it builds the next one.
        public static void ClearScene()
        {
            scene.Clear();
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(component => component is T);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // An unknown tag just gives null, unlike Unity, which throws for a tag that is not
            // defined.
            return scene.Find(o => o.activeSelf && o.tag == tag);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return scene.FindAll(o => o.activeSelf && o.tag == tag).ToArray();
        }

        /// <summary>
        /// A name that no component has is skipped silently, where Unity's default SendMessage logs
        /// an error.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null)
                    method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Runs the whole routine at once and ignores what it yields, unlike Unity, which resumes
        /// it over later frames.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
            }
        }
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 position { get; set; }
        public Vector3 eulerAngles { get; set; }

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform = value;
                value.children.Add(this);
            }
        }

        public Transform FindChild(string name)
        {
            return children.Find(child => child.gameObject.name == name);
        }

        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            float yaw = System.MathF.Atan2(d.x, d.z) * Mathf.Rad2Deg;
            float pitch = -System.MathF.Atan2(d.y, System.MathF.Sqrt(d.x * d.x + d.z * d.z)) * Mathf.Rad2Deg;
            eulerAngles = new Vector3((pitch + 360f) % 360f, (yaw + 360f) % 360f, 0);
        }
    }
}
