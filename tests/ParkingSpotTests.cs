/*
 * Builds a parking spot with a trailer and sensor points, presets the game's trailerParked flag,
 * runs one Update of the spot and checks the flag.
 */
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene, one screen and one clock, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ParkingSpotTests
{
    static readonly Vector3 outside = new Vector3(0, 0, 20);
    /// <summary>
    /// All five points lie inside the spot's bounds (x within 2, y within 1.5, z within 6), while
    /// outside, at z 20, is past them.
    /// </summary>
    static readonly Vector3[] fiveInside = { new Vector3(-1, 0, -5), new Vector3(1, 0, -5), new Vector3(-1, 0, 5), new Vector3(1, 0, 5), Vector3.forward };

    static Game Update(ParkingSpot spot, bool parkedBefore)
    {
        Game game = GameObject.FindGameObjectWithTag("game").GetComponent<Game>();
        game.trailerParked = parkedBefore;
        spot.gameObject.SendMessage("Update");
        return game;
    }

    [Fact]
    public void AStillTrailerWithFiveSensorsInsideIsParked()
    {
        Assert.True(Update(Scenes.Parking(0f, [.. fiveInside, outside]), false).trailerParked);
    }

    [Theory]
    [InlineData(0f, 4)]
    [InlineData(0.2f, 5)]
    public void FourSensorsInsideOrAMovingTrailerClearTheFlag(float speed, int inside)
    {
        // The still case keeps only the first four inside points; the moving case keeps all five.
        Assert.False(Update(Scenes.Parking(speed, [.. fiveInside[..inside], outside]), true).trailerParked);
    }

    [Fact]
    public void WithNoTrailerTheFlagStaysAsItWas()
    {
        ParkingSpot spot = Scenes.Parking(0f, outside);
        // A deactivated object is skipped by the stub's tag lookups, so the spot finds no trailer.
        GameObject.FindGameObjectWithTag("trailer").SetActive(false);
        Assert.True(Update(spot, true).trailerParked);
    }
}
