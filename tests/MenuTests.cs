/*
 * Checks the menu scene through the stubbed engine. Each test loads a menu and feeds it frames of
 * clicks and keys as pixel lines. It then asserts on the drawing text captured from standard
 * output and on the static PlayerPrefs, Application and AudioListener state that the frames leave
 * behind. The constructor resets the shared prefs and quit flag first, because the stub keeps
 * prefs in one static dictionary for the whole run.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The menu's state is static (PlayerPrefs, isQuit, Application, AudioListener), so the tests stay
// in this one class, which xunit runs one test at a time.
public class MenuTests
{
    /// <summary>
    /// The menu in play. Frame swaps it for a fresh one on a level 0 load and for null on a quit or
    /// any other level, so tests read it after each call.
    /// </summary>
    menu_all menu;

    public MenuTests()
    {
        // SetString changes only the in-memory dictionary, so these resets don't reach
        // PlayerPrefs.txt until something calls Save.
        foreach (var key in new[] { "MusicOn", "SoundOn", "leveltwo", "Level1", "Level2", "Level3", "Level4", "levelthree", "levelfour", "levelfive" })
            PlayerPrefs.SetString(key, "0");
        menu_all.isQuit = false;
    }

    /// <summary>Runs one frame a line, as the example does, and returns what was drawn.</summary>
    string Frames(params string[] lines)
    {
        var output = new StringWriter();
        // Text written by Load before this call is not captured; only the frames run here are.
        Console.SetOut(output);
        foreach (var line in lines)
            menu = MenuScene.Frame(menu, line);
        return output.ToString();
    }

    [Fact]
    public void StartUpKeepsOnlyFalseOffSavesAndMutes()
    {
        PlayerPrefs.SetString("MusicOn", "maybe");
        PlayerPrefs.SetString("SoundOn", "False");
        MenuScene.Load();
        // Anything but "False" comes back as "True": "maybe" here and "off" below. Only the off
        // sound setting drops the volume to 0.
        Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
        Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
        Assert.Equal(0f, AudioListener.volume);
        Assert.Contains("SoundOn=False", File.ReadAllLines("PlayerPrefs.txt"));

        PlayerPrefs.SetString("SoundOn", "off");
        MenuScene.Load();
        Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
        Assert.Equal(1f, AudioListener.volume);
    }

    [Fact]
    public void SoundButtonFlipsTheSettingAndCloseClosesTheDialog()
    {
        menu = MenuScene.Load();
        // The returned text covers both frames, the click and the empty one after it.
        Assert.Contains("Button texSoundOn", Frames("900 850", ""));
        Assert.Contains("Button texSoundOff", Frames("1100 600", ""));
        Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
        Assert.Equal(0f, AudioListener.volume);
        // The same spot clicked again flips the setting back.
        Frames("1100 600");
        Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
        Assert.Equal(1f, AudioListener.volume);
        Assert.Contains("Button style14", Frames("1500 200", ""));
        Assert.False(menu.settingNew);
    }

    [Fact]
    public void HelpShowsOverTheMenuUntilClosed()
    {
        menu = MenuScene.Load();
        Assert.Contains("DrawTexture helpkaro", Frames("1200 850", ""));
        Frames("400 800");
        Assert.DoesNotContain("helpkaro", Frames(""));
    }

    [Fact]
    public void EscapeTogglesTheQuitDialogWhoseButtonsCloseOrQuit()
    {
        menu = MenuScene.Load();
        Assert.Contains("DrawTexture texQuit", Frames("escape"));
        // A second escape, with no click, hides the quit dialog.
        Assert.DoesNotContain("texQuit", Frames("escape"));
        // Escape reopens the dialog, and this click lands on the button that closes it without
        // quitting.
        Frames("escape", "900 500");
        Assert.False(menu_all.isQuit);
        // Once quitRequested is set, Frame returns null, which is also what ends the example's
        // loop.
        Frames("escape", "900 750");
        Assert.Null(menu);
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void PlayOpensThePickerWhoseButtonsLoadLevelOneOrTheMenuAgain()
    {
        menu = MenuScene.Load();
        // Kept so the test can show that loading level 0 hands back a new menu, not the same one.
        var picker = menu;
        Assert.Contains("DrawTexture levelbg", Frames("1400 350"));
        Frames("1500 300");
        Assert.Equal(0, Application.requestedLevel);
        Assert.NotSame(picker, menu);
        // The trailing space keeps style10 to style18 from matching.
        Assert.Contains("Button style1 ", Frames(""));

        Frames("1400 350", "400 450");
        Assert.Null(menu);
        Assert.Equal(1, Application.requestedLevel);
    }

    [Fact]
    public void LockedLevelsShowTheLockAndLoadOnlyOnceUnlocked()
    {
        PlayerPrefs.SetString("Level1", "1");
        menu = MenuScene.Load();
        var drawn = Frames("1400 350");
        Assert.DoesNotContain("LockTex (749, 367", drawn);
        Assert.Contains("DrawTexture LockTex (1248, 367, 384, 205)", drawn);
        // The click lands on the locked spot, so no level loads and Frame keeps the menu.
        Frames("1400 450");
        Assert.NotNull(menu);

        PlayerPrefs.SetString("Level1", "0");
        PlayerPrefs.SetString("Level2", "1");
        drawn = Frames("");
        Assert.Contains("DrawTexture LockTex (749, 367, 384, 205)", drawn);
        Assert.DoesNotContain("LockTex (1248, 367", drawn);
        Frames("900 450");
        Assert.NotNull(menu);
        // With the lock now at the other spot, this same click loads level 3.
        Frames("1400 450");
        Assert.Equal(3, Application.requestedLevel);
    }

    [Fact]
    public void HiddenLevelsDrawNoButtonAndTheLockAtTheSharedSpot()
    {
        PlayerPrefs.SetString("leveltwo", "1");
        PlayerPrefs.SetString("levelthree", "1");
        PlayerPrefs.SetString("Level2", "1");
        menu = MenuScene.Load();
        // The text from both frames is checked together, so style11 and style13 must appear in
        // neither.
        var drawn = Frames("1400 350", "1400 450");
        Assert.DoesNotContain("style11", drawn);
        Assert.DoesNotContain("style13", drawn);
        Assert.Contains("DrawTexture LockTex (864, 767, 192, 184)", drawn);
        Assert.NotNull(menu);
    }
}
