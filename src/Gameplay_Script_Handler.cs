/*
 * Keeps scene objects that are assigned from outside and reveals the objective dialogue or every
 * gameplay button when called; it has no Start or coroutine of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gameplay_Script_Handler : MonoBehaviour
{
    //Access in Unity
    public GameObject CutScenePanel;
    public Text cutSceneTxt;
    public AudioSource cutSceneAS;
    public int selectedLevel_Prefs;
    public GameObject objective_dailoug;
    public GameObject[] game_play_buttons;

    public void display_objective_dailoug()
    {
        objective_dailoug.SetActive(true);
    }

    public void show_all_game_play_buttons()
    {
        for (int i = 0; i < game_play_buttons.Length; i++)
        {
            game_play_buttons[i].SetActive(true);
        }
    }
}
