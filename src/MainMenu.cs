/*
 * Draws a menu with Unity's immediate-mode GUI, laid out for 1024x768 and scaled to the real
 * screen on each OnGUI call. Public flags (helpOn, optionsOn, quitOn, scoreOn, scoreOn2,
 * isLoadNextLevel) choose which panels are drawn, and the front page shows only while all six are
 * false. Start seeds per-level PlayerPrefs keys that OnGUI reads to enable or grey out mission
 * buttons: nine on the scoreOn page and nine on the scoreOn2 page. Picking a mission clears its
 * page flag and passes the number to LoadLevel, which shows the loading overlay and loads that
 * scene by build index. Options toggles the music on a child named Audio.
 */
using UnityEngine;

using System.Collections;

public class MainMenu : MonoBehaviour {
    // Graphical Buttons
    public GUIStyle buttonLevelSelectionStyle;
	/// <summary>
	/// Style for the second level-selection button, which opens the scoreOn2 page of missions 10 to
	/// 18 through NextScreen2.
	/// </summary>
	public GUIStyle buttonLevelSelectionStyle2;
    public GUIStyle buttonOptionsStyle;
	public GUIStyle buttonFreeGamesStyle;
	public GUIStyle buttonReviewUsStyle;
	public GUIStyle buttonHelpStyle;
    public GUIStyle buttonQuitStyle;
    public GUIStyle buttonBackStyle;
    public GUIStyle buttonMusicStyle;
    public GUIStyle buttonYesStyle;
    public GUIStyle buttonNoStyle;
    public GUIStyle loadingStyle;
    // Score Mission Buttons
    public GUIStyle buttonMission1Style;
    /// <summary>
    /// Each mission style is paired with the Rect of the same number in that mission's GUI.Button
    /// call in OnGUI.
    /// </summary>
    public GUIStyle buttonMission2Style;
    public GUIStyle buttonMission3Style;
    public GUIStyle buttonMission4Style;
    public GUIStyle buttonMission5Style;
    public GUIStyle buttonMission6Style;
    public GUIStyle buttonMission7Style;
    public GUIStyle buttonMission8Style;
    public GUIStyle buttonMission9Style;
    public GUIStyle buttonMission10Style;
    public GUIStyle buttonMission11Style;
    public GUIStyle buttonMission12Style;
    public GUIStyle buttonMission13Style;
    public GUIStyle buttonMission14Style;
    public GUIStyle buttonMission15Style;
    public GUIStyle buttonMission16Style;
    public GUIStyle buttonMission17Style;
    public GUIStyle buttonMission18Style;
    public GUIStyle buttonMission19Style;
    public GUIStyle buttonMission20Style;
    public GUIStyle buttonMission21Style;
    public GUIStyle buttonMission22Style;
    public GUIStyle buttonMission23Style;
    public GUIStyle buttonMission24Style;
    public GUIStyle buttonMission25Style;
    public GUIStyle buttonMission26Style;
    public GUIStyle buttonMission27Style;
    public GUIStyle buttonMission28Style;
    public GUIStyle buttonMission29Style;
    public GUIStyle buttonMission30Style;
    public GUIStyle buttonMission31Style;
    public GUIStyle buttonMission32Style;
    public GUIStyle buttonMission33Style;
    public GUIStyle buttonMission34Style;
    public GUIStyle buttonMission35Style;
    public GUIStyle buttonMission36Style;
    public GUIStyle buttonMission37Style;
    public GUIStyle buttonMission38Style;
    public GUIStyle buttonMission39Style;
    public GUIStyle buttonMission40Style;

    // Instructions
    public GUIStyle instructionStyle;

    // Rects for buttons
    public Rect buttonLevelSelectionRect;
	/// <summary>
	/// Like every Rect here, this is in 1024x768 layout units, not screen pixels, because OnGUI
	/// scales the GUI matrix before drawing.
	/// </summary>
	public Rect buttonLevelSelectionRect2;
    public Rect buttonOptionsRect;
	public Rect buttonFreeGamesRect;
	public Rect buttonReviewUsRect;
	public Rect buttonHelpRect;
    public Rect buttonQuitRect;
    public Rect buttonBackRect;
    public Rect buttonMusicRect;
    public Rect buttonYesRect;
    public Rect buttonNoRect;
    public Rect loadingRect;
    // Rects for Score Mission Buttons
    public Rect buttonMission1Rect;
    public Rect buttonMission2Rect;
    public Rect buttonMission3Rect;
    public Rect buttonMission4Rect;
    public Rect buttonMission5Rect;
    public Rect buttonMission6Rect;
    public Rect buttonMission7Rect;
    public Rect buttonMission8Rect;
    public Rect buttonMission9Rect;
    public Rect buttonMission10Rect;
    public Rect buttonMission11Rect;
    public Rect buttonMission12Rect;
    public Rect buttonMission13Rect;
    public Rect buttonMission14Rect;
    public Rect buttonMission15Rect;
    public Rect buttonMission16Rect;
    public Rect buttonMission17Rect;
    public Rect buttonMission18Rect;
    public Rect buttonMission19Rect;
    public Rect buttonMission20Rect;
    public Rect buttonMission21Rect;
    public Rect buttonMission22Rect;
    public Rect buttonMission23Rect;
    public Rect buttonMission24Rect;
    public Rect buttonMission25Rect;
    public Rect buttonMission26Rect;
    public Rect buttonMission27Rect;
    public Rect buttonMission28Rect;
    public Rect buttonMission29Rect;
    public Rect buttonMission30Rect;
    public Rect buttonMission31Rect;
    public Rect buttonMission32Rect;
    public Rect buttonMission33Rect;
    public Rect buttonMission34Rect;
    public Rect buttonMission35Rect;
    public Rect buttonMission36Rect;
    public Rect buttonMission37Rect;
    public Rect buttonMission38Rect;
    public Rect buttonMission39Rect;
    public Rect buttonMission40Rect;

    // Rect Instructions
    public Rect instructionRect;

    // Rects for turning lights on and off
    public GUIStyle lightsStyle;
    /// <summary>
    /// The loading coroutines set lightsRect and headLightsRect to zero size shortly before the
    /// scene changes.
    /// </summary>
    public Rect lightsRect;
    public GUIStyle headLightsStyle;
    public Rect headLightsRect;
    /// <summary>
    /// lightsOnOff alternates lightsStyle's background between these two textures once per second.
    /// </summary>
    public Texture2D lightsOn;
    public Texture2D lightsOff;

    // Rects for help screen
    public GUIStyle helpScreenBg;
    /// <summary>
    /// Area covered by the help screen image while helpOn is true.
    /// </summary>
    public Rect helpScreenRect;

    // Booleans
    public bool helpOn;
    /// <summary>
    /// Panel flags. Setting any of them hides the front-page buttons, because OnGUI draws those
    /// only while every one of these flags is false.
    /// </summary>
    public bool optionsOn;
    public bool quitOn;
    public bool scoreOn;
    public bool scoreOn2;

    // Textures
    public Texture helpBG;
    public Texture optionsBG;
    public Texture bg;

    // GUITextures
    public GUITexture bgTexture;
    public GUITexture bgOptions;
    public GUITexture bgQuit;
    /// <summary>
    /// Overlay switched on by LoadLevel and by the loading coroutines just before the scene
    /// changes.
    /// </summary>
    public GUITexture bgLoadNextLevel;
    /// <summary>
    /// Background for the mission pages. NextScreen and NextScreen2 show it, and the Back button or
    /// any mission button hides it.
    /// </summary>
    public GUITexture bgScore;

    // Booleans
    public bool isLoadNextLevel;

    /// <summary>
    /// Backgrounds swapped onto buttonMusicStyle so the music button shows whether music is on or
    /// off.
    /// </summary>
    public Texture2D onButton;
    public Texture2D offButton;

    /// <summary>
    /// Records whether the music button last stopped the child Audio source; the next press does
    /// the opposite.
    /// </summary>
    public bool musicOff;
    // Main menu song source
    public AudioSource missionStart;

    // Reference to Google Ad
    public GameObject ads;

    //Texture
    public Texture2D buttonOnActive;

    /// <summary>
    /// Deactivated while the help screen is open and reactivated by the help screen's Back button.
    /// </summary>
    public GameObject busVehicle;

    // Use this for initialization
    void Start() {
		// Creates each lock key that does not exist yet as 0 (locked), so the PlayerPrefs.GetInt
		// checks in OnGUI find a defined value on first run; existing values are kept. Level1 has
		// no key because mission 1's button has no check, and Level10 is handled below.
		if(!PlayerPrefs.HasKey ("Level2")){
			PlayerPrefs.SetInt ("Level2", 0);
		}
		if(!PlayerPrefs.HasKey ("Level3")){
			PlayerPrefs.SetInt ("Level3", 0);
		}
		if(!PlayerPrefs.HasKey ("Level4")){
			PlayerPrefs.SetInt ("Level4", 0);
		}
		if(!PlayerPrefs.HasKey ("Level5")){
			PlayerPrefs.SetInt ("Level5", 0);
		}
		if(!PlayerPrefs.HasKey ("Level6")){
			PlayerPrefs.SetInt ("Level6", 0);
		}
		if(!PlayerPrefs.HasKey ("Level7")){
			PlayerPrefs.SetInt ("Level7", 0);
		}
		if(!PlayerPrefs.HasKey ("Level8")){
			PlayerPrefs.SetInt ("Level8", 0);
		}
		if(!PlayerPrefs.HasKey ("Level9")){
			PlayerPrefs.SetInt ("Level9", 0);
		}
		if(!PlayerPrefs.HasKey ("Level11")){
			PlayerPrefs.SetInt ("Level11", 0);
		}
		if(!PlayerPrefs.HasKey ("Level12")){
			PlayerPrefs.SetInt ("Level12", 0);
		}
		if(!PlayerPrefs.HasKey ("Level13")){
			PlayerPrefs.SetInt ("Level13", 0);
		}
		if(!PlayerPrefs.HasKey ("Level14")){
			PlayerPrefs.SetInt ("Level14", 0);
		}
		if(!PlayerPrefs.HasKey ("Level15")){
			PlayerPrefs.SetInt ("Level15", 0);
		}
		if(!PlayerPrefs.HasKey ("Level16")){
			PlayerPrefs.SetInt ("Level16", 0);
		}
		if(!PlayerPrefs.HasKey ("Level17")){
			PlayerPrefs.SetInt ("Level17", 0);
		}
		if(!PlayerPrefs.HasKey ("Level18")){
			PlayerPrefs.SetInt ("Level18", 0);
		}
		// Level10 is written as 1 on every Start, so mission 10, the first button of the scoreOn2
		// page, is unlocked whatever was stored before.
		PlayerPrefs.SetInt ("Level10", 1);
	}

    void OnDestroy()
    {
    }


    /// <summary>
    /// Unity can call OnGUI several times per frame, once for layout and once for each event. Every
    /// visible button is redrawn and tested on each call, and GUI.Button returns true only during
    /// the event in which it was clicked.
    /// </summary>
    void OnGUI() {
        Vector3 scaleit;

        // Reference layout size that all Rects here are authored against.
        int screenWidth = 1024;
        int screenHeight = 768;

        // Scale factors from layout units to pixels. On a 1920x1080 screen x is 1920/1024 = 1.875
        // and y is 1080/768 = 1.40625, so screens that are not 4:3 stretch the GUI. The float cast
        // avoids integer division, which would give 1 in both cases.
        scaleit.x = Screen.width / (float)screenWidth;
        scaleit.y = Screen.height / (float)screenHeight;
        scaleit.z = 1f;

        Matrix4x4 svMat = GUI.matrix;

        // Scales every later GUI call about the top-left origin, so a point at (512,384) lands at
        // the screen centre at any resolution, e.g. (960,540) on 1920x1080.
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, scaleit);
        // Front page, drawn only when no panel flag is set.
        if (!helpOn && !optionsOn && !quitOn && !isLoadNextLevel && !scoreOn && !scoreOn2) {
            if (GUI.Button(buttonLevelSelectionRect, string.Empty, buttonLevelSelectionStyle)) {
                // Runs LoadInertials from the AndroidGoogleAdsExample component on the ads object
                // as a coroutine hosted by this menu, then opens the mission page.
                StartCoroutine(ads.GetComponent<AndroidGoogleAdsExample>().LoadInertials());

                //Sound
                audio.Play();

                // NextScreen sets scoreOn, and the mission-page checks further down in this same
                // OnGUI call already see it.
                bgTexture.texture = optionsBG;
                NextScreen();
            }
            // Same path as the first level button, except that NextScreen2 sets scoreOn2 and opens
            // the page for missions 10 to 18.
            if (GUI.Button(buttonLevelSelectionRect2, string.Empty, buttonLevelSelectionStyle2)) {
                StartCoroutine(ads.GetComponent<AndroidGoogleAdsExample>().LoadInertials());

                //Sound
                audio.Play();

                bgTexture.texture = optionsBG;
                NextScreen2();
            }
            // Opens the options panel; its Back button reverses these three steps.
            if (GUI.Button(buttonOptionsRect, string.Empty, buttonOptionsStyle)) {
                //Sound
                audio.Play();

                bgTexture.texture = optionsBG;
                bgOptions.gameObject.SetActive(true);
                optionsOn = true;
            }
            // Only the background and the flag change here; the help panel itself is drawn below
            // for as long as helpOn stays true.
            if (GUI.Button(buttonHelpRect, string.Empty, buttonHelpStyle)) {
                //Sound
                audio.Play();

                bgTexture.texture = helpBG;
                helpOn = true;
            }
			// Opens an external web page. Unlike the other buttons, it plays no click sound and
			// changes no flag.
			if(GUI.Button(buttonFreeGamesRect, string.Empty, buttonFreeGamesStyle)){
				// Link to Facebook page
				Application.OpenURL ("https://www.facebook.com/sample-studio");
			}
            // Application.Quit does nothing when running inside the editor.
            if (GUI.Button(buttonQuitRect, string.Empty, buttonQuitStyle)) {
                //Sound
                audio.Play();

                Application.Quit();
            }
        }
        // The bus object is deactivated on every pass while help is open, and only the Back button
        // reactivates it.
        if (helpOn) {
            GUI.Label(helpScreenRect, string.Empty, helpScreenBg);
            busVehicle.SetActive(false);
            if (GUI.Button(buttonBackRect, string.Empty, buttonBackStyle))
            {
                busVehicle.SetActive(true);
				//Sound
				audio.Play();
				
				bgTexture.texture = bg;
				helpOn = false;
			}
		}
		// One Back button serves both mission pages and clears both flags, which returns to the
		// front page.
		if(scoreOn || scoreOn2){
			if (GUI.Button(buttonBackRect, string.Empty, buttonBackStyle)){
				//Sound
				audio.Play();
				
				bgTexture.texture = bg;
				bgScore.gameObject.SetActive(false);
				scoreOn = false;
				scoreOn2 = false;
			}
		}
        // Missions 2 to 9 are each gated by their LevelN key: 0 greys the button out through
        // GUI.enabled, and 1 enables it. Any other stored value leaves GUI.enabled as the previous
        // check set it. Mission 1 has no check and uses whatever GUI.enabled is on entry.
        if (scoreOn)
        {
            #region Mission 1
            // Hides the page and clears scoreOn, then LoadLevel(1) loads build index 1.
            if (GUI.Button(buttonMission1Rect, string.Empty, buttonMission1Style)){
				//Sound
				audio.Play();
				
				// Turn off score background
				bgScore.gameObject.SetActive(false);
				scoreOn = false;
				// Close this menu
				// Load new content
				LoadLevel(1);
			}
			#endregion
			#region Mission 2
			// GUI.enabled is global GUI state, so the value set here holds for every later control
			// in this pass until another check changes it.
			if (PlayerPrefs.GetInt("Level2") == 0){
				GUI.enabled = false;
			}
			else if(PlayerPrefs.GetInt("Level2") == 1){
				GUI.enabled = true;
			}
			if (GUI.Button(buttonMission2Rect, string.Empty, buttonMission2Style)){
				//Sound
				audio.Play();

                
                // Turn off score background
                bgScore.gameObject.SetActive(false);
				scoreOn = false;
                // Close this menu
                // Load new content
                LoadLevel(2);
            }
			#endregion
			#region Mission 3
			if (PlayerPrefs.GetInt("Level3") == 0){
                GUI.enabled = false;
			}
			else if(PlayerPrefs.GetInt("Level3") == 1){
				GUI.enabled = true;
			}
			if (GUI.Button(buttonMission3Rect, string.Empty, buttonMission3Style)){
				//Sound
				audio.Play();
				
				// Turn off score background
				bgScore.gameObject.SetActive(false);
				scoreOn = false;
				// Close this menu
				// Load new content
				LoadLevel(3);
			}
			#endregion
			#region Mission 4
			if (PlayerPrefs.GetInt("Level4") == 0){
				GUI.enabled = false;
			}
			else if(PlayerPrefs.GetInt("Level4") == 1){
				GUI.enabled = true;
			}
			if (GUI.Button(buttonMission4Rect, string.Empty, buttonMission4Style)){
				//Sound
				audio.Play();
				
				// Turn off score background
				bgScore.gameObject.SetActive(false);
				scoreOn = false;
				// Close this menu
				// Load new content
				LoadLevel(4);
			}
			#endregion
			#region Mission 5
			if (PlayerPrefs.GetInt("Level5") == 0){
				GUI.enabled = false;
			}
			else if(PlayerPrefs.GetInt("Level5") == 1){
				GUI.enabled = true;
			}
			if (GUI.Button(buttonMission5Rect, string.Empty, buttonMission5Style)){
				//Sound
				audio.Play();
				
				// Turn off score background
				bgScore.gameObject.SetActive(false);
				scoreOn = false;
				// Close this menu
				// Load new content
				LoadLevel(5);
			}
			#endregion
			#region Mission 6
			if (PlayerPrefs.GetInt("Level6") == 0){
				GUI.enabled = false;
			}
			else if(PlayerPrefs.GetInt("Level6") == 1){
				GUI.enabled = true;
			}
			if (GUI.Button(buttonMission6Rect, string.Empty, buttonMission6Style)){
				//Sound
				audio.Play();
				
				// Turn off score background
				bgScore.gameObject.SetActive(false);
				scoreOn = false;
				// Close this menu
				// Load new content
				LoadLevel(6);
			}
			#endregion
			#region Mission 7
			if (PlayerPrefs.GetInt("Level7") == 0){
				GUI.enabled = false;
			}
			else if(PlayerPrefs.GetInt("Level7") == 1){
				GUI.enabled = true;
			}
			if (GUI.Button(buttonMission7Rect, string.Empty, buttonMission7Style)){
				//Sound
				audio.Play();
				
				// Turn off score background
				bgScore.gameObject.SetActive(false);
				scoreOn = false;
				// Close this menu
				// Load new content
				LoadLevel(7);
			}
			#endregion
			#region Mission 8
			if (PlayerPrefs.GetInt("Level8") == 0){
				GUI.enabled = false;
			}
			else if(PlayerPrefs.GetInt("Level8") == 1){
				GUI.enabled = true;
			}
			if (GUI.Button(buttonMission8Rect, string.Empty, buttonMission8Style)){
				//Sound
				audio.Play();
				
				// Turn off score background
				bgScore.gameObject.SetActive(false);
				scoreOn = false;
				// Close this menu
				// Load new content
				LoadLevel(8);
			}
			#endregion
			#region Mission 9
			if (PlayerPrefs.GetInt("Level9") == 0){
				GUI.enabled = false;
			}
			else if(PlayerPrefs.GetInt("Level9") == 1){
				GUI.enabled = true;
			}
			if (GUI.Button(buttonMission9Rect, string.Empty, buttonMission9Style)){
				//Sound
				audio.Play();
				
				// Turn off score background
				bgScore.gameObject.SetActive(false);
				scoreOn = false;
				// Close this menu
				// Load new content
				LoadLevel(9);
			}
			#endregion
		}
		// Second mission page, for missions 10 to 18. Each mission loads the build index equal to
		// its number, e.g. mission 12 calls LoadLevel(12).
		if(scoreOn2){
			#region Mission 10
			// Start forces Level10 to 1, so this check enables the button unless the key is
			// changed after Start.
			if (PlayerPrefs.GetInt("Level10") == 0){
				GUI.enabled = false;
			}
			else if(PlayerPrefs.GetInt("Level10") == 1){
				GUI.enabled = true;
			}
			if (GUI.Button(buttonMission10Rect, string.Empty, buttonMission10Style)){
				//Sound
				audio.Play();
				
				// Turn off score background
				bgScore.gameObject.SetActive(false);
				scoreOn2 = false;
				// Close this menu
				// Load new content
				LoadLevel(10);
			}
			#endregion
			#region Mission 11
			if (PlayerPrefs.GetInt("Level11") == 0){
				GUI.enabled = false;
			}
			else if(PlayerPrefs.GetInt("Level11") == 1){
				GUI.enabled = true;
			}
			if (GUI.Button(buttonMission11Rect, string.Empty, buttonMission11Style)){
				//Sound
				audio.Play();
				
				// Turn off score background
				bgScore.gameObject.SetActive(false);
				scoreOn2 = false;
				// Close this menu
				// Load new content
				LoadLevel(11);
			}
			#endregion
			#region Mission 12
			if (PlayerPrefs.GetInt("Level12") == 0){
				GUI.enabled = false;
			}
			else if(PlayerPrefs.GetInt("Level12") == 1){
				GUI.enabled = true;
			}
			if (GUI.Button(buttonMission12Rect, string.Empty, buttonMission12Style)){
				//Sound
				audio.Play();
				
				// Turn off score background
				bgScore.gameObject.SetActive(false);
				scoreOn2 = false;
				// Close this menu
				// Load new content
				LoadLevel(12);
			}
			#endregion
			#region Mission 13
			if (PlayerPrefs.GetInt("Level13") == 0){
				GUI.enabled = false;
			}
			else if(PlayerPrefs.GetInt("Level13") == 1){
				GUI.enabled = true;
			}
			if (GUI.Button(buttonMission13Rect, string.Empty, buttonMission13Style)){
				//Sound
				audio.Play();
				
				// Turn off score background
				bgScore.gameObject.SetActive(false);
				scoreOn2 = false;
				// Close this menu
				// Load new content
				LoadLevel(13);
			}
			#endregion
			#region Mission 14
			if (PlayerPrefs.GetInt("Level14") == 0){
				GUI.enabled = false;
			}
			else if(PlayerPrefs.GetInt("Level14") == 1){
				GUI.enabled = true;
			}
			if (GUI.Button(buttonMission14Rect, string.Empty, buttonMission14Style)){
				//Sound
				audio.Play();
				
				// Turn off score background
				bgScore.gameObject.SetActive(false);
				scoreOn2 = false;
				// Close this menu
				// Load new content
				LoadLevel(14);
			}
			#endregion
			#region Mission 15
			if (PlayerPrefs.GetInt("Level15") == 0){
				GUI.enabled = false;
			}
			else if(PlayerPrefs.GetInt("Level15") == 1){
				GUI.enabled = true;
			}
			if (GUI.Button(buttonMission15Rect, string.Empty, buttonMission15Style)){
				//Sound
				audio.Play();
				
				// Turn off score background
				bgScore.gameObject.SetActive(false);
				scoreOn2 = false;
				// Close this menu
				// Load new content
				LoadLevel(15);
			}
			#endregion
			#region Mission 16
			if (PlayerPrefs.GetInt("Level16") == 0){
				GUI.enabled = false;
			}
			else if(PlayerPrefs.GetInt("Level16") == 1){
				GUI.enabled = true;
			}
			if (GUI.Button(buttonMission16Rect, string.Empty, buttonMission16Style)){
				//Sound
				audio.Play();
				
				// Turn off score background
				bgScore.gameObject.SetActive(false);
				scoreOn2 = false;
				// Close this menu
				// Load new content
				LoadLevel(16);
			}
			#endregion
			#region Mission 17
			if (PlayerPrefs.GetInt("Level17") == 0){
				GUI.enabled = false;
			}
			else if(PlayerPrefs.GetInt("Level17") == 1){
				GUI.enabled = true;
			}
			if (GUI.Button(buttonMission17Rect, string.Empty, buttonMission17Style)){
				//Sound
				audio.Play();
				
				// Turn off score background
				bgScore.gameObject.SetActive(false);
				scoreOn2 = false;
				// Close this menu
				// Load new content
				LoadLevel(17);
			}
			#endregion
			#region Mission 18
			if (PlayerPrefs.GetInt("Level18") == 0){
				GUI.enabled = false;
			}
			else if(PlayerPrefs.GetInt("Level18") == 1){
				GUI.enabled = true;
			}
			if (GUI.Button(buttonMission18Rect, string.Empty, buttonMission18Style)){
				//Sound
				audio.Play();
				
				// Turn off score background
				bgScore.gameObject.SetActive(false);
				scoreOn2 = false;
				// Close this menu
				// Load new content
				LoadLevel(18);
			}
			#endregion
           
		}
        // Options panel: Back restores the main background and hides bgOptions, and the music
        // button toggles playback.
        if (optionsOn) {
            if (GUI.Button(buttonBackRect, string.Empty, buttonBackStyle)) {
                //Sound
                audio.Play();

                bgTexture.texture = bg;
                bgOptions.gameObject.SetActive(false);
                optionsOn = false;
            }

            if (GUI.Button(buttonMusicRect, string.Empty, buttonMusicStyle)) {
                //Sound
                audio.Play();

                // Each press flips musicOff. From false it shows offButton and stops the child
                // Audio source; from true it shows onButton and plays that source again.
                if (!musicOff) {
                    buttonMusicStyle.normal.background = offButton;
                    // FindChild with a plain name searches direct children, so the music
                    // AudioSource must sit on a child named Audio.
                    transform.FindChild("Audio").audio.Stop();
                    musicOff = true;
                }
                else if (musicOff) {
                    buttonMusicStyle.normal.background = onButton;
                    transform.FindChild("Audio").audio.Play();
                    musicOff = false;
                }
            }
        }
		
        if (quitOn) {
            
        }
        // While a level is loading only this label is added, and the same flag keeps the front
        // page hidden.
        if (isLoadNextLevel) {
            GUI.Label(loadingRect, string.Empty, loadingStyle);
        }
        
    }

    /// <summary>
    /// Endless blink loop: wait 1 s, show lightsOn, wait 1 s, show lightsOff, so a full cycle takes
    /// 2 s. Like any coroutine, it ends only when stopped or when this object is disabled or
    /// destroyed.
    /// </summary>
    IEnumerator lightsOnOff()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);

            lightsStyle.normal.background = lightsOn;

            yield return new WaitForSeconds(1);

            lightsStyle.normal.background = lightsOff;
        }
    }
    // Mission button script////////////
    void NextScreen()
    {
        // Plays the audio on the missionStart object, then shows the score background and sets
        // scoreOn, which makes OnGUI draw missions 1 to 9.
        missionStart.audio.Play();

        bgScore.gameObject.SetActive(true);
        scoreOn = true;
    }
    // Mission button script////////////
    void NextScreen2()
    {
        // Same as NextScreen, but it sets scoreOn2 and so selects missions 10 to 18.
        missionStart.audio.Play();

        bgScore.gameObject.SetActive(true);
        scoreOn2 = true;
    }
    /// <summary>
    /// Loads the scene named 4x4Scene-02 after 3 s in total: the loading label appears at once, the
    /// overlay after 2 s, and the scene switch comes 1 s later.
    /// </summary>
    IEnumerator LoadNextLevel()
    {
        isLoadNextLevel = true;

        audio.Stop();
        yield return new WaitForSeconds(2f);

        // Zero-size Rects collapse both lights areas before the overlay appears.
        headLightsRect = new Rect(0, 0, 0, 0);
        lightsRect = new Rect(0, 0, 0, 0);

        bgLoadNextLevel.gameObject.SetActive(true);

        yield return new WaitForSeconds(1f);

        Application.LoadLevel("4x4Scene-02");
    }
    /// <summary>
    /// Immediate path used by every mission button. It sets the flag that draws the loading label,
    /// stops this object's click-sound source and shows the overlay before switching scenes.
    /// </summary>
    void LoadLevel(int levelNum)
    {
        isLoadNextLevel = true;

        audio.Stop();
        bgLoadNextLevel.gameObject.SetActive(true);

        // The int overload loads by build-settings index, so mission N needs its scene at index N.
        Application.LoadLevel(levelNum);
    }
	/// <summary>
	/// Twin of LoadNextLevel with the same 2 s plus 1 s timing, ending in the scene named
	/// 4x4Scene-04.
	/// </summary>
	IEnumerator LoadNextLevel2()
	{
		isLoadNextLevel = true;
		
		audio.Stop();
		yield return new WaitForSeconds(2f);
		
		headLightsRect = new Rect(0, 0, 0, 0);
		lightsRect = new Rect(0, 0, 0, 0);
		
		bgLoadNextLevel.gameObject.SetActive(true);
		
		yield return new WaitForSeconds(1f);
		
		Application.LoadLevel("4x4Scene-04");
	}
}
