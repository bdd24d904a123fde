/*
 * Builds the follow scene, steps the cameras a set number of 1/60 s frames, then checks each
 * camera's position and yaw against its target.
 */
using UnityEngine;
using Xunit;

public class FollowTests
{
    [Fact]
    public void EachCameraSettlesBehindAndAboveItsTarget()
    {
        MonoBehaviour[] cameras = Scenes.Follow(new Vector3(10, 2, 5), 90);
        Scenes.Frames(cameras, 600);
        foreach (MonoBehaviour camera in cameras)
        {
            Vector3 position = camera.transform.position;
            // The expected point (0, 7, 5) is 10 behind a target at (10, 2, 5) that faces +x (yaw
            // 90), and 5 above it.
            Assert.Equal(0f, position.x, 0.01f);
            Assert.Equal(7f, position.y, 0.01f);
            Assert.Equal(5f, position.z, 0.01f);
            Assert.Equal(90f, camera.transform.eulerAngles.y, 0.01f);
        }
    }

    [Fact]
    public void EachCameraTurnsTheShortWayRoundThroughNorth()
    {
        // From yaw 0, the target's 300 is 60 degrees back through north, so a first step of -3
        // shows as 357.
        MonoBehaviour[] cameras = Scenes.Follow(Vector3.forward, 300);
        Scenes.Frames(cameras, 1);
        foreach (MonoBehaviour camera in cameras)
            Assert.Equal(357f, camera.transform.eulerAngles.y, 0.01f);
    }

    [Fact]
    public void SmoothFollowWithNoTargetStaysWhereItIs()
    {
        MonoBehaviour[] cameras = Scenes.Follow(Vector3.forward, 90);
        ((SmoothFollow)cameras[0]).target = null;
        Scenes.Frames(cameras, 10);
        Assert.Equal(Scenes.cameraStart, cameras[0].transform.position);
    }
}
