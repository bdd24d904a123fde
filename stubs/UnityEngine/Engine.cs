// Stands in for the Unity engine, which can't run here: physics, sound, the application, saved
// preferences and the host's clock and screen, with only the members that the scripts and the
// example use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public abstract class Collider : Component
    {
        // The world-space box that holds the collider.
        public abstract Bounds bounds { get; }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size;

        public override Bounds bounds
        {
            get
            {
                Vector3 angles = transform.eulerAngles;
                Quaternion rotation = Quaternion.Euler(angles.x, angles.y, angles.z);
                Vector3 a = rotation * new Vector3(size.x / 2, 0, 0);
                Vector3 b = rotation * new Vector3(0, size.y / 2, 0);
                Vector3 c = rotation * new Vector3(0, 0, size.z / 2);
                Vector3 extents = new Vector3(MathF.Abs(a.x) + MathF.Abs(b.x) + MathF.Abs(c.x), MathF.Abs(a.y) + MathF.Abs(b.y) + MathF.Abs(c.y), MathF.Abs(a.z) + MathF.Abs(b.z) + MathF.Abs(c.z));
                return new Bounds { center = transform.position + rotation * center, extents = extents };
            }
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            // Only records the flag and prints a line, unlike Unity, which also plays the clip.
            isPlaying = true;
            Console.WriteLine("[sound] " + gameObject.name + " plays");
        }

        public void Stop()
        {
            isPlaying = false;
            Console.WriteLine("[sound] " + gameObject.name + " stops");
        }
    }

    public static class Application
    {
        public static void LoadLevel(int index)
        {
            // Only prints the request, where Unity would load the level.
            Console.WriteLine("[level] level " + index + " is asked for");
        }

        public static void LoadLevel(string name)
        {
            Console.WriteLine("[level] level " + name + " is asked for");
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("[url] " + url + " is opened");
        }

        public static void Quit()
        {
            // Prints and returns, where a built Unity player would close.
            Console.WriteLine("[quit] the program quits");
        }
    }

    // Kept as key=value lines in a file in the working folder, so progress lasts from run to run.
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";

        static Dictionary<string, string> Read()
        {
            if (!File.Exists(file))
                return new Dictionary<string, string>();
            return File.ReadAllLines(file).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1]);
        }

        public static bool HasKey(string key)
        {
            return Read().ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            return Read().TryGetValue(key, out string value) ? int.Parse(value) : 0;
        }

        public static void SetInt(string key, int value)
        {
            Dictionary<string, string> prefs = Read();
            prefs[key] = value.ToString();
            File.WriteAllLines(file, prefs.Select(pair => pair.Key + "=" + pair.Value));
        }
    }

    // Set by the host.
    public static class Screen
    {
        public static int width;
        public static int height;
    }

    // Set by the host.
    public static class Time
    {
        public static float deltaTime;
    }

    public class WaitForSeconds
    {
        /// <summary>
        /// The seconds are ignored: StartCoroutine here runs through every yield at once, unlike
        /// Unity, which would wait that long.
        /// </summary>
        public WaitForSeconds(float seconds)
        {
        }
    }

    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }
}
