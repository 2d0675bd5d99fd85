/*
 * Each test builds its scenes through Host or by hand on a reset engine with console output
 * captured. It then moves the simulated clock with Engine.Run and checks the printed lines, alpha,
 * text and visibility at chosen times.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so xunit runs these one at a time: the engine's state is shared.
public class JobTests
{
    StringWriter output = new();

    /// <summary>
    /// xunit builds a new instance for each test, so every test starts at time 0 with no objects
    /// and an empty capture.
    /// </summary>
    public JobTests()
    {
        Engine.Reset();
        Console.SetOut(output);
    }

    [Fact]
    public void SplashPlaysFirstFlaggedMovieThenLoadsScene1()
    {
        var splash = new GameObject("Splash").AddComponent<SplashVideo>();
        splash.gssSplash = splash.titanSplash = true;
        new GameObject("NoSplash").AddComponent<SplashVideo>();
        Engine.Run(0);
        // The flagged splash plays the GssSplash movie even though both flags are set, and each
        // splash, flagged or not, loads scene 1, which gives the two LoadScene lines.
        Assert.Equal("PlayFullScreenMovie GssSplash.mp4\nLoadScene 1\nLoadScene 1\n", output.ToString());
    }

    [Fact]
    public void LoadingFadesAlphaEvery005SecondsUntilGone()
    {
        var (loading, _) = Host.Loading();
        // The first tick lands at once, so alpha is 0.9 at 0 s. At 0.04 s the next tick is not yet
        // due, at 0.06 s it has fired (0.8), and after another second alpha is 0.
        foreach (var (seconds, alpha) in new[] { (0, 0.9f), (0.04f, 0.9f), (0.02f, 0.8f), (1, 0) })
        {
            Engine.Run(seconds);
            Assert.Equal(alpha, loading.LoadingLayer.color.a, 4);
        }
    }

    [Fact]
    public void HintsChangeEvery2SecondsOnlyWhenEnabled()
    {
        var (_, unset) = Host.Loading();
        Hint_Populate_Data.enableHints = false;
        Engine.Run(0);
        var (_, hint) = Host.Loading();
        Hint_Populate_Data.enableHints = true;
        Engine.Run(0);
        // Over 40 s, each hint must hold for a full second and must have changed within two
        // seconds, so a change never repeats the hint just shown.
        for (int i = 0; i < 20; i++)
        {
            var shown = hint.text;
            Engine.Run(1);
            Assert.Equal(shown, hint.text);
            Engine.Run(1);
            Assert.NotEqual(shown, hint.text);
        }
        hint.GetComponent<Hint_Populate_Data>().hint_data = new[] { "Fly low" };
        Engine.Run(5);
        Assert.Equal("Hint: Fly low", hint.text);
        // The first hint started while the flag was false, so it never got any text.
        Assert.Equal("", unset.text);
    }

    [Fact]
    public void ShowTextTypesLevelLineWithSoundThenHidesAndClears()
    {
        var handler = Host.Gameplay(out var cutScene);
        var box = handler.cutSceneTxt.transform.parent.gameObject;
        cutScene.showText(2);
        Assert.True(handler.CutScenePanel.activeSelf && box.activeSelf);
        var line = "Fly and Destroy them....!";
        for (int i = 0; i <= line.Length; i++)
        {
            // Typing waits about a second: after 0.95 s nothing is shown, and each 0.1 s after
            // that adds one character and one sound.
            Engine.Run(i == 0 ? 0.95f : 0.1f);
            Assert.Equal(line.Substring(0, i), handler.cutSceneTxt.text);
            Assert.Equal(i, output.ToString().Split("Play CutSceneSound").Length - 1);
        }
        // The finished line stays up for about 2.5 s, then the box hides and the text is cleared
        // by 2.6 s.
        Engine.Run(2.5f);
        Assert.True(box.activeSelf);
        Engine.Run(0.1f);
        Assert.False(box.activeSelf);
        Assert.Equal("", handler.cutSceneTxt.text);
    }

    [Fact]
    public void BackToPlayShowsObjectiveAndButtonsAndStopsCutScene()
    {
        var handler = Host.Gameplay(out var cutScene);
        cutScene.showText(0);
        // Characters land at 1.0 s through 1.5 s, which gives the six characters of "Enemy ".
        // Hiding the cut scene stops its typing, so five more seconds add nothing.
        Engine.Run(1.55f);
        cutScene.BackToPlay();
        Engine.Run(5);
        Assert.Equal("Enemy ", handler.cutSceneTxt.text);
        Assert.True(handler.objective_dailoug.activeSelf && handler.game_play_buttons.All(b => b.activeSelf));
        Assert.False(handler.CutScenePanel.activeSelf || cutScene.gameObject.activeSelf);
    }
}
