/*
 * Builds the menu, parking and follow scenes in the one shared stub scene and hands back the
 * script that the caller drives. Each builder clears the scene, creates the objects, sets the
 * fields the scripts read and sends Start last, so Start sees the finished setup. After that, Pass
 * runs one OnGUI pass with an optional click and State reports the menu's flags. Frames steps the
 * follow cameras with a fixed 1/60 s deltaTime.
 */
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds each scene as the Unity scene would hold it, with the values the inspector would set,
/// and starts it. The menu's rects are in its 1024x768 design space.
/// </summary>
public static class Scenes
{
    public static MainMenu Menu(int width, int height)
    {
        GameObject.ClearScene();
        Screen.width = width;
        Screen.height = height;
        GameObject menuObject = new GameObject("MainMenu");
        // As the menu object's first AudioSource, this is the one that menu.audio returns; the
        // music sits on the child created below.
        menuObject.AddComponent<AudioSource>();
        GameObject music = new GameObject("Audio");
        // Making the music a child lets callers reach it by name through
        // transform.FindChild("Audio").
        music.transform.parent = menuObject.transform;
        // The music plays on awake.
        music.AddComponent<AudioSource>().Play();
        MainMenu menu = menuObject.AddComponent<MainMenu>();
        menu.missionStart = new GameObject("missionStart").AddComponent<AudioSource>();
        menu.ads = new GameObject("ads");
        menu.ads.AddComponent<AndroidGoogleAdsExample>();
        menu.busVehicle = new GameObject("busVehicle");

        menu.bg = new Texture2D { name = "bg" };
        menu.optionsBG = new Texture2D { name = "optionsBG" };
        menu.helpBG = new Texture2D { name = "helpBG" };
        menu.onButton = new Texture2D { name = "onButton" };
        menu.offButton = new Texture2D { name = "offButton" };
        // Only bgTexture starts active, showing bg; the options, score and load backgrounds start
        // inactive.
        menu.bgTexture = Background("bgTexture", true);
        menu.bgTexture.texture = menu.bg;
        menu.bgOptions = Background("bgOptions", false);
        menu.bgScore = Background("bgScore", false);
        menu.bgLoadNextLevel = Background("bgLoadNextLevel", false);

        // Each public GUIStyle field gets its own fresh style, so none is left null; the music
        // style then starts on the on texture.
        foreach (FieldInfo field in typeof(MainMenu).GetFields())
            if (field.FieldType == typeof(GUIStyle))
                field.SetValue(menu, new GUIStyle());
        menu.buttonMusicStyle.normal.background = menu.onButton;

        menu.buttonLevelSelectionRect = new Rect(40, 160, 280, 80);
        menu.buttonLevelSelectionRect2 = new Rect(40, 260, 280, 80);
        menu.buttonOptionsRect = new Rect(40, 360, 280, 80);
        menu.buttonHelpRect = new Rect(40, 460, 280, 80);
        menu.buttonQuitRect = new Rect(40, 560, 280, 80);
        menu.buttonFreeGamesRect = new Rect(40, 660, 280, 80);
        menu.buttonMusicRect = new Rect(820, 160, 180, 80);
        menu.buttonBackRect = new Rect(820, 660, 180, 80);
        menu.helpScreenRect = new Rect(360, 520, 430, 220);
        menu.loadingRect = new Rect(360, 20, 640, 120);
        // Both level pages put their nine missions on the same 3x3 grid.
        for (int i = 0; i < 9; i++)
        {
            // Cells are 130x100 with 20 px gaps: i = 4 gives column 1, row 1, so Rect(510, 280,
            // 130, 100), and i = 8 gives Rect(660, 400, 130, 100).
            Rect cell = new Rect(360 + 150 * (i % 3), 160 + 120 * (i / 3), 130, 100);
            // Mission i+1 on the first page and mission i+10 on the second share a cell, so
            // missions 1 and 10 both sit at (360, 160). A field name that doesn't exist makes
            // GetField return null, and SetValue then throws.
            typeof(MainMenu).GetField("buttonMission" + (i + 1) + "Rect").SetValue(menu, cell);
            typeof(MainMenu).GetField("buttonMission" + (i + 10) + "Rect").SetValue(menu, cell);
        }

        menuObject.SendMessage("Start");
        return menu;
    }

    static GUITexture Background(string name, bool active)
    {
        GameObject background = new GameObject(name);
        background.SetActive(active);
        return background.AddComponent<GUITexture>();
    }

    // One OnGUI pass, with the click at a screen point or none.
    public static void Pass(MainMenu menu, Vector3? click)
    {
        // BeginPass also re-enables the GUI and resets its matrix to identity, so nothing set in
        // the previous pass carries over.
        GUI.BeginPass(click);
        menu.gameObject.SendMessage("OnGUI");
    }

    public static string State(MainMenu menu)
    {
        // The bg part gives the name of the texture that bgTexture currently shows.
        return "scoreOn=" + menu.scoreOn + " scoreOn2=" + menu.scoreOn2 + " optionsOn=" + menu.optionsOn + " helpOn=" + menu.helpOn
            + " isLoadNextLevel=" + menu.isLoadNextLevel + " musicOff=" + menu.musicOff + " bus=" + menu.busVehicle.activeSelf + " bg=" + menu.bgTexture.texture.name;
    }

    // A 4 x 3 x 12 m spot at the origin, a trailer moving at speed m/s, and a sensor at each point.
    public static ParkingSpot Parking(float speed, params Vector3[] sensors)
    {
        GameObject.ClearScene();
        GameObject spot = new GameObject("ParkingSpot");
        // With no rotation the spot's bounds run x -2..2, y -1.5..1.5 and z -6..6 around the
        // origin, so a sensor at (1, 0, 5) is inside and one at (0, 0, 20) is not.
        spot.AddComponent<BoxCollider>().size = new Vector3(4, 3, 12);
        ParkingSpot parkingSpot = spot.AddComponent<ParkingSpot>();
        // Only z is set, so a speed of 0 gives a trailer at rest.
        new GameObject("trailer") { tag = "trailer" }.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, speed);
        foreach (Vector3 point in sensors)
            new GameObject("sensor") { tag = "sensor" }.transform.position = point;
        new GameObject("game") { tag = "game" }.AddComponent<Game>();
        spot.SendMessage("Start");
        return parkingSpot;
    }

    /// <summary>
    /// Every camera starts here, and callers compare against this point to show that a camera never
    /// moved.
    /// </summary>
    public static readonly Vector3 cameraStart = new Vector3(0, 20, -30);

    // The car, camera1 and camera2 targets at one position and yaw, and the four cameras away from them.
    public static MonoBehaviour[] Follow(Vector3 position, float yaw)
    {
        GameObject.ClearScene();
        foreach (string tag in new[] { "car", "camera1", "camera2" })
        {
            GameObject target = new GameObject(tag) { tag = tag };
            target.transform.position = position;
            target.transform.eulerAngles = new Vector3(0, yaw, 0);
        }
        SmoothFollow smoothFollow = Camera<SmoothFollow>();
        // Only SmoothFollow gets its target by field; the other three are handed none here.
        smoothFollow.target = GameObject.FindGameObjectWithTag("car").transform;
        // SmoothFollow stays first, since callers cast cameras[0] to it.
        MonoBehaviour[] cameras = { smoothFollow, Camera<SmoothFollow1>(), Camera<SmoothFollow2>(), Camera<SmoothFollow3>() };
        foreach (MonoBehaviour camera in cameras)
            camera.gameObject.SendMessage("Start");
        return cameras;
    }

    static T Camera<T>() where T : MonoBehaviour, new()
    {
        GameObject camera = new GameObject(typeof(T).Name);
        camera.transform.position = cameraStart;
        return camera.AddComponent<T>();
    }

    public static void Frames(MonoBehaviour[] cameras, int frames)
    {
        // A fixed 1/60 s step makes runs repeatable: 600 frames stand for 10 seconds.
        Time.deltaTime = 1f / 60f;
        for (int i = 0; i < frames; i++)
            foreach (MonoBehaviour camera in cameras)
                camera.gameObject.SendMessage("LateUpdate");
    }
}
