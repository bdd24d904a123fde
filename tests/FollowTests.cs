using UnityEngine;
using Xunit;

public class FollowTests
{
    static readonly Vector3 start = new Vector3(0, 20, -30);

    static MonoBehaviour[] Follow(Vector3 position, float yaw)
    {
        GameObject.ClearScene();
        foreach (string tag in new[] { "car", "camera1", "camera2" })
        {
            GameObject target = new GameObject(tag) { tag = tag };
            target.transform.position = position;
            target.transform.eulerAngles = new Vector3(0, yaw, 0);
        }
        SmoothFollow smoothFollow = Camera<SmoothFollow>();
        smoothFollow.target = GameObject.FindGameObjectWithTag("car").transform;
        MonoBehaviour[] cameras = { smoothFollow, Camera<SmoothFollow1>(), Camera<SmoothFollow2>(), Camera<SmoothFollow3>() };
        foreach (MonoBehaviour camera in cameras)
            camera.gameObject.SendMessage("Start");
        return cameras;
    }

    static T Camera<T>() where T : MonoBehaviour, new()
    {
        GameObject camera = new GameObject(typeof(T).Name);
        camera.transform.position = start;
        return camera.AddComponent<T>();
    }

    static void Frames(MonoBehaviour[] cameras, int frames)
    {
        Time.deltaTime = 1f / 60f;
        for (int i = 0; i < frames; i++)
            foreach (MonoBehaviour camera in cameras)
                camera.gameObject.SendMessage("LateUpdate");
    }

    [Fact]
    public void EachCameraSettlesBehindAndAboveItsTarget()
    {
        MonoBehaviour[] cameras = Follow(new Vector3(10, 2, 5), 90);
        Frames(cameras, 600);
        foreach (MonoBehaviour camera in cameras)
        {
            Vector3 position = camera.transform.position;
            Assert.Equal(0f, position.x, 0.01f);
            Assert.Equal(7f, position.y, 0.01f);
            Assert.Equal(5f, position.z, 0.01f);
            Assert.Equal(90f, camera.transform.eulerAngles.y, 0.01f);
        }
    }

    [Fact]
    public void EachCameraTurnsTheShortWayRoundThroughNorth()
    {
        MonoBehaviour[] cameras = Follow(Vector3.forward, 300);
        Frames(cameras, 1);
        foreach (MonoBehaviour camera in cameras)
            Assert.Equal(357f, camera.transform.eulerAngles.y, 0.01f);
    }

    [Fact]
    public void SmoothFollowWithNoTargetStaysWhereItIs()
    {
        MonoBehaviour[] cameras = Follow(Vector3.forward, 90);
        ((SmoothFollow)cameras[0]).target = null;
        Frames(cameras, 10);
        Assert.Equal(start, cameras[0].transform.position);
    }
}
