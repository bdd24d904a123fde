/*
 * Picks a scene by its first argument and drives it from the console. "menu" runs one OnGUI pass
 * per input line and prints the menu's flags after each pass. "parking" runs one Update of the
 * spot and prints whether the trailer counts as parked. "follow" runs the cameras for the given
 * number of 1/60 s frames and prints where each one ended up. Any other or missing first argument
 * prints the usage line, and every float is read with the invariant culture so "0.5" parses the
 * same on any host.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does the engine's part: builds the scene named by the first argument, starts it and runs its frames.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        switch (args.Length > 0 ? args[0] : "")
        {
            case "menu":
                // Width and height are used only when both are given, so "menu 2048" alone still
                // gets 1024x768.
                MainMenu menu = Scenes.Menu(args.Length > 2 ? int.Parse(args[1]) : 1024, args.Length > 2 ? int.Parse(args[2]) : 768);
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    string[] click = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    // A line that doesn't split into exactly two tokens, such as an empty one,
                    // still runs the pass but with no click, so no button can fire.
                    Scenes.Pass(menu, click.Length == 2 ? new Vector3(Number(click[0]), Number(click[1]), 0) : null);
                    Console.WriteLine(Scenes.State(menu));
                }
                break;
            case "parking":
                ParkingSpot spot = Scenes.Parking(Number(args[1]), args.Skip(2).Select(Point).ToArray());
                spot.gameObject.SendMessage("Update");
                Console.WriteLine("trailerParked=" + GameObject.FindGameObjectWithTag("game").GetComponent<Game>().trailerParked);
                break;
            case "follow":
                MonoBehaviour[] cameras = Scenes.Follow(Point(args[1]), Number(args[2]));
                Scenes.Frames(cameras, int.Parse(args[3]));
                foreach (MonoBehaviour camera in cameras)
                {
                    Vector3 p = camera.transform.position;
                    Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} position=({1:F2}, {2:F2}, {3:F2}) yaw={4:F2}", camera.GetType().Name, p.x, p.y, p.z, camera.transform.eulerAngles.y));
                }
                break;
            default:
                Console.WriteLine("usage: menu [WIDTH HEIGHT] | parking SPEED X,Y,Z [X,Y,Z ...] | follow X,Y,Z YAW FRAMES");
                break;
        }
    }

    static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    static Vector3 Point(string text)
    {
        // Only the first three comma-separated values are used; fewer than three throws when they
        // are indexed.
        float[] xyz = text.Split(',').Select(Number).ToArray();
        return new Vector3(xyz[0], xyz[1], xyz[2]);
    }
}
