// Tests drive the scenes that play/ builds with the commands a player types; the base class
// also fails any test in which a script threw.
using System;
using System.IO;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
    /// <summary>
    /// Host writes all script output here, including thrown exceptions and messages that tests
    /// check with Contains.
    /// </summary>
    protected readonly StringWriter log = new StringWriter();

    protected Play()
    {
        // The scenes are registered and output is redirected for each test, before its constructor
        // runs any command.
        Scenes.Register();
        Host.Out = log;
    }

    /// <summary>
    /// xUnit calls Dispose after every test. Any logged text that contains "Exception" fails the
    /// test, even when all its asserts passed.
    /// </summary>
    public void Dispose() => Assert.DoesNotContain("Exception", log.ToString());

    protected static void Run(params string[] commands)
    {
        // Commands run one after another in the order given.
        foreach (var command in commands) Program.Run(command);
    }

    // In an item's trigger, E picks it up, Yes keeps it, and the player walks on.
    protected static void PickUp(string item) => Run($"enter {item}", "key E", "click Yes", $"exit {item}");

    protected static GameObject Find(string name) => Host.Find(name);
    protected static T Get<T>(string name) => Host.Find(name).GetComponent<T>();
    protected static bool Active(string name) => Host.Find(name).activeInHierarchy;
    /// <summary>
    /// If nothing is focused, currentSelectedGameObject is null and reading its name throws.
    /// </summary>
    protected static string Selected() => EventSystem.current.currentSelectedGameObject.name;
    /// <summary>
    /// Positions are compared as their printed text, so two positions match when their string forms
    /// match.
    /// </summary>
    protected static string Position(string name) => Find(name).transform.position.ToString();
}

public class MenuTests : Play
{
    public MenuTests() => Run("load Main Menu");

    [Fact]
    public void NewGameShowsTheFadeAndLoadsTheFirstScene()
    {
        // The fade object is found while the menu is still loaded, before New Game moves the scene
        // index to 1.
        var fade = Find("Fade");
        Run("click New Game");
        Assert.True(fade.activeSelf);
        Assert.Equal(1, Host.SceneIndex);
    }

    [Fact]
    public void ExitQuits()
    {
        Run("click Exit");
        Assert.True(Host.Quitting);
    }

    [Fact]
    public void PanelsFocusTheirFirstControlAndBackFocusesNewGame()
    {
        // Controls and Credits hold no other control, so their Back button is also the first one
        // focused.
        foreach (var (panel, first, back) in new[] { ("Settings", "Volume Up", "Settings Back"),
            ("Controls", "Controls Back", "Controls Back"), ("Credits", "Credits Back", "Credits Back") })
        {
            Run("click " + panel);
            Assert.True(Active(panel + " Panel"));
            Assert.Equal(first, Selected());
            Run("click " + back);
            Assert.False(Active(panel + " Panel"));
            Assert.Equal("New Game", Selected());
        }
    }

    [Fact]
    public void VolumeStepsWithinZeroToTenAndOutlivesTheLoad()
    {
        // Volume Down stops at 0. Eleven Up clicks then stop at 10, so the final Down gives 9. The
        // value is kept in the static SettingsManager.volumeNum after New Game loads the next
        // scene.
        Run("click Settings", "click Volume Down");
        Assert.Equal(0, Get<Slider>("Volume Slider").value);
        for (int i = 0; i < 11; i++) Run("click Volume Up");
        Run("click Volume Down");
        Assert.Equal(9, Get<Slider>("Volume Slider").value);
        Run("click Settings Back", "click New Game");
        Assert.Equal(9, SettingsManager.volumeNum);
    }

    [Fact]
    public void WindowedFlipsItsLabel()
    {
        Run("click Settings", "click Windowed");
        Assert.Equal("No", Get<TMP_Text>("Windowed Text").text);
        Run("click Windowed");
        Assert.Equal("Yes", Get<TMP_Text>("Windowed Text").text);
    }

    [Fact]
    public void MenuButtonsPlayTheirOwnSound()
    {
        Run("click Credits");
        Assert.True(Get<AudioSource>("Credits").isPlaying);
        Assert.False(Get<AudioSource>("Settings").isPlaying);
    }
}
