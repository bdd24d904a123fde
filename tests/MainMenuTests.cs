/*
 * Drives the menu as a player would. Each test starts with no saved progress, builds the menu and
 * clicks at the centre of button rects, with one OnGUI pass per click. It then checks the menu's
 * flags and backgrounds, along with the lines the stubs print for sound, ads, levels, links and
 * quitting. Console output is captured for the life of the test, and Dispose puts the old writer
 * back.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MainMenuTests : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    public MainMenuTests()
    {
        // PlayerPrefs lives in this file across runs, so deleting it first keeps saves from an
        // earlier test out; File.Delete doesn't throw when the file is missing.
        File.Delete("PlayerPrefs.txt");
        Console.SetOut(output);
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    static void Click(MainMenu menu, Rect rect, float scale = 1)
    {
        // The click lands at the rect's centre times scale: buttonOptionsRect (40, 360, 280, 80)
        // gives (180, 400), or (360, 800) at scale 2.
        Scenes.Pass(menu, new Vector3((rect.x + rect.width / 2) * scale, (rect.y + rect.height / 2) * scale, 0));
    }

    [Fact]
    public void StartSavesMissingKeysLockedKeepsSavedOnesAndUnlocksMissionTen()
    {
        // Level3 is saved unlocked and Level10 locked before Start. Afterwards Level3 must stay 1,
        // Level10 must read 1, and unsaved keys such as Level2 must exist at 0.
        PlayerPrefs.SetInt("Level3", 1);
        PlayerPrefs.SetInt("Level10", 0);
        Scenes.Menu(1024, 768);
        Assert.True(PlayerPrefs.HasKey("Level2"));
        Assert.True(PlayerPrefs.HasKey("Level18"));
        Assert.Equal(0, PlayerPrefs.GetInt("Level2"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level3"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level10"));
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void EachLevelSelectionOpensItsPageAndBackClosesIt(bool second)
    {
        MainMenu menu = Scenes.Menu(1024, 768);
        Click(menu, second ? menu.buttonLevelSelectionRect2 : menu.buttonLevelSelectionRect);
        Assert.Equal(!second, menu.scoreOn);
        Assert.Equal(second, menu.scoreOn2);
        Assert.Contains("[ads] an interstitial ad is asked for", output.ToString());
        Assert.Contains("[sound] MainMenu plays", output.ToString());
        Assert.Contains("[sound] missionStart plays", output.ToString());
        Assert.True(menu.bgScore.gameObject.activeSelf);
        Assert.Same(menu.optionsBG, menu.bgTexture.texture);

        Click(menu, menu.buttonBackRect);
        Assert.False(menu.scoreOn || menu.scoreOn2);
        Assert.False(menu.bgScore.gameObject.activeSelf);
        Assert.Same(menu.bg, menu.bgTexture.texture);
    }

    /// <summary>
    /// Missions 1 and 10 load with nothing saved, mission 5 loads once Level5 is saved as 1, and
    /// mission 2 stays locked with nothing saved.
    /// </summary>
    [Theory]
    [InlineData(false, 1, null, true)]
    [InlineData(true, 10, null, true)]
    [InlineData(false, 5, "Level5", true)]
    [InlineData(false, 2, null, false)]
    public void AMissionLoadsItsLevelOnlyWhenUnlocked(bool second, int mission, string unlocked, bool loads)
    {
        if (unlocked != null)
            PlayerPrefs.SetInt(unlocked, 1);
        MainMenu menu = Scenes.Menu(1024, 768);
        Click(menu, second ? menu.buttonLevelSelectionRect2 : menu.buttonLevelSelectionRect);
        // The rect is looked up by field name, so mission 10 uses buttonMission10Rect, which
        // shares its cell with mission 1.
        Click(menu, (Rect)typeof(MainMenu).GetField("buttonMission" + mission + "Rect").GetValue(menu));
        Assert.Equal(loads, menu.isLoadNextLevel);
        Assert.Equal(!loads, menu.scoreOn || menu.scoreOn2);
        Assert.Equal(loads, output.ToString().Contains("[level] level " + mission + " is asked for"));
        // menu.audio is the menu object's own source, not the music child's.
        Assert.Equal(!loads, menu.audio.isPlaying);
        Assert.Equal(loads, menu.bgLoadNextLevel.gameObject.activeSelf);
    }

    [Fact]
    public void OptionsSwitchTheMusicOffAndOnAndBackReturns()
    {
        MainMenu menu = Scenes.Menu(1024, 768);
        // The music's source is on the "Audio" child, reached by name.
        AudioSource music = menu.transform.FindChild("Audio").audio;
        Click(menu, menu.buttonOptionsRect);
        Assert.True(menu.optionsOn);
        Assert.True(menu.bgOptions.gameObject.activeSelf);
        Assert.Same(menu.optionsBG, menu.bgTexture.texture);

        Click(menu, menu.buttonMusicRect);
        Assert.True(menu.musicOff);
        Assert.False(music.isPlaying);
        Assert.Same(menu.offButton, menu.buttonMusicStyle.normal.background);
        Click(menu, menu.buttonMusicRect);
        Assert.False(menu.musicOff);
        Assert.True(music.isPlaying);
        Assert.Same(menu.onButton, menu.buttonMusicStyle.normal.background);

        Click(menu, menu.buttonBackRect);
        Assert.False(menu.optionsOn);
        Assert.False(menu.bgOptions.gameObject.activeSelf);
        Assert.Same(menu.bg, menu.bgTexture.texture);
    }

    [Fact]
    public void HelpOpensItsPageWithTheBusHiddenAndBackClosesIt()
    {
        MainMenu menu = Scenes.Menu(1024, 768);
        Click(menu, menu.buttonHelpRect);
        Assert.True(menu.helpOn);
        Assert.False(menu.busVehicle.activeSelf);
        Assert.Same(menu.helpBG, menu.bgTexture.texture);

        Click(menu, menu.buttonBackRect);
        Assert.False(menu.helpOn);
        Assert.True(menu.busVehicle.activeSelf);
        Assert.Same(menu.bg, menu.bgTexture.texture);
    }

    [Fact]
    public void FreeGamesOpensTheSocialPageAndQuitQuits()
    {
        MainMenu menu = Scenes.Menu(1024, 768);
        Click(menu, menu.buttonFreeGamesRect);
        Assert.Contains("[url] https://www.facebook.com/sample-studio is opened", output.ToString());
        Click(menu, menu.buttonQuitRect);
        Assert.Contains("[quit] the program quits", output.ToString());
    }

    [Fact]
    public void OnATwiceAsLargeScreenAClickAtTwiceTheDesignPointPressesTheButton()
    {
        // The screen is twice the 1024x768 design size in both directions, and a click at scale 2
        // must still hit the options button.
        MainMenu menu = Scenes.Menu(2048, 1536);
        Click(menu, menu.buttonOptionsRect, 2);
        Assert.True(menu.optionsOn);
    }
}
