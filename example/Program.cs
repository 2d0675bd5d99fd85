// The host's part: builds the scenes in code, runs the stand-in engine, prints what a player sees.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

string last = null;
// Prints a state only when it differs from the last one printed, so loops that poll every step
// show one line per change; last starts null, so the first state always prints.
void Show(string state)
{
    if (state != last)
    {
        Console.WriteLine(last = state);
    }
}

new GameObject("Splash").AddComponent<SplashVideo>().gssSplash = true;
// The flag is static and is read when the hint behaviour starts, so it must be set before the
// first Engine.Run.
Hint_Populate_Data.enableHints = true;
var (loading, hint) = Host.Loading();
// Run(0) starts every behaviour built so far, and each 0.05 s step is one loading fade tick. By
// 4.5 s, alpha has fallen from 1 by 0.1 per tick to 0, and the hint has changed at 2 s and at 4 s.
for (Engine.Run(0); Engine.time < 4.5f; Engine.Run(0.05f))
{
    Show("LoadingLayer alpha " + loading.LoadingLayer.color.a.ToString("0.0") + ", " + hint.text);
}

var handler = Host.Gameplay(out var cutScene);
cutScene.showText(0);
for (; Engine.time < 12; Engine.Run(0.1f))
{
    Show("CutSceneTxt: " + handler.cutSceneTxt.text);
}
cutScene.BackToPlay();
// BackToPlay changes the visibility of each of these objects, and their names differ, so Show
// prints every one.
foreach (var shown in handler.game_play_buttons.Append(handler.objective_dailoug).Append(handler.CutScenePanel).Append(cutScene.gameObject))
{
    Show(shown.name + (shown.activeSelf ? " shown" : " hidden"));
}

public static class Host
{
    public static (LoadingHandler, Text) Loading()
    {
        var loading = new GameObject("Loading").AddComponent<LoadingHandler>();
        loading.LoadingLayer = new GameObject("LoadingLayer").AddComponent<Image>();
        loading.LoadingLayer.color = Color.black;
        loading.alphaDecreaseAmount = 0.1f;
        var hint = new GameObject("HintText").AddComponent<Text>();
        hint.gameObject.AddComponent<Hint_Populate_Data>().hint_data = new[] { "Fly low", "Aim ahead", "Watch fuel" };
        return (loading, hint);
    }

    // The gameplay scene for level 1, started, with its panels and buttons hidden.
    public static Gameplay_Script_Handler Gameplay(out CutSceneText cutScene)
    {
        // The tag lets GameObject.FindGameObjectWithTag("GPHandler") find this object while it is
        // active.
        var handler = new GameObject("GPHandler") { tag = "GPHandler" }.AddComponent<Gameplay_Script_Handler>();
        handler.selectedLevel_Prefs = 1;
        handler.CutScenePanel = Hidden("CutScenePanel");
        handler.cutSceneTxt = new GameObject("CutSceneTxt").AddComponent<Text>();
        // The text sits under a hidden box, and the cut scene reveals that box through this parent
        // link.
        handler.cutSceneTxt.transform.parent = Hidden("CutSceneTextBox").transform;
        handler.cutSceneAS = new GameObject("CutSceneSound").AddComponent<AudioSource>();
        handler.objective_dailoug = Hidden("ObjectiveDialogue");
        handler.game_play_buttons = new[] { Hidden("FireButton"), Hidden("PauseButton") };
        cutScene = new GameObject("CutScene").AddComponent<CutSceneText>();
        Engine.Run(0);
        return handler;
    }

    static GameObject Hidden(string name)
    {
        var hidden = new GameObject(name);
        hidden.SetActive(false);
        return hidden;
    }
}
