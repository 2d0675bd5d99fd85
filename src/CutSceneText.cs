/*
 * Shows a per-level cut-scene caption with a typewriter effect, using the UI objects of the
 * gameplay handler cached in Start, and returns to play by restoring the objective dialogue and
 * buttons. The row is picked from the selected level and the column from the caller's id.
 */
using System.Collections;
using UnityEngine;

public class CutSceneText : MonoBehaviour
{
    private bool isAnimationStarted;
    private Gameplay_Script_Handler gpHandler;

    /// <summary>
    /// Rows are level minus one, columns are caption ids 0 to 2; an empty entry types nothing but
    /// still hides the caption after the waits.
    /// </summary>
    private string[,] cutSceneTexts = new string[10, 3]
    {
        {"Enemy base has been spotted", "You have To Attack On their Base And Destroy their choppers", "Fly and Destroy them....!" },
        {"Enemy planes are getting ready to attack your base", "Your target is to destroy them before they make a move", string.Empty},
    
        {string.Empty, string.Empty, string.Empty },
        {string.Empty, string.Empty, string.Empty },
        {string.Empty, string.Empty, string.Empty },
        {"Enemy ships are ready to cruise.", "Make a move and destroy the enemy ships", string.Empty },
    
        {string.Empty, string.Empty, string.Empty },
        {string.Empty, string.Empty, string.Empty },
        {string.Empty, string.Empty, string.Empty },
        {string.Empty, string.Empty, string.Empty },
        
    };


    void Start()
    {
        gpHandler = GameObject.FindGameObjectWithTag("GPHandler").GetComponent<Gameplay_Script_Handler>();
    }

    public void showText(int id)
    {
        gpHandler.CutScenePanel.SetActive(true);
        gpHandler.cutSceneTxt.transform.parent.gameObject.SetActive(true);
        // Level 1 with id 2 picks "Fly and Destroy them....!"; an index outside the table throws.
        StartCoroutine(StartTextAnimation(cutSceneTexts[gpHandler.selectedLevel_Prefs - 1, id]));
    }

    IEnumerator StartTextAnimation(string str)
    {
        yield return new WaitForSeconds(1f);
        for (int i = 0; i < str.Length; i++)
        {
            gpHandler.cutSceneAS.Play();
            // The text is appended, not assigned, so a 26-character line types in about 2.6
            // seconds.
            gpHandler.cutSceneTxt.text += str[i];
            yield return new WaitForSeconds(0.1f);
        }
        yield return new WaitForSeconds(2.5f);
        gpHandler.cutSceneTxt.transform.parent.gameObject.SetActive(false);
        // Clearing here lets the next caption start from empty.
        gpHandler.cutSceneTxt.text = string.Empty;

    }

    public void BackToPlay()
    {
        gpHandler.display_objective_dailoug();
        gpHandler.CutScenePanel.SetActive(false);
        gpHandler.show_all_game_play_buttons();
        // Deactivating this object also stops any caption coroutine still running.
        this.gameObject.SetActive(false);

    }

}
