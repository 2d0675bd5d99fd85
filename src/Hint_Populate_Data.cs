using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Hint_Populate_Data : MonoBehaviour
{
    //Access in Unity
    public string[] hint_data;
    public int display_hintNumber;
    public int previousHint;

    /// <summary>
    /// Static, so the flag is shared by every instance.
    /// </summary>
    public static bool enableHints;


    //Start is called before the first frame update
    void Start()
    {
        //Check flag, if true do
        if (enableHints == true)
        {
            // -1 matches no index, so the first pick is always shown.
            previousHint = -1;
            StartCoroutine(showHint());
        }
    }

    IEnumerator showHint()
    {
        // The integer overload excludes the upper bound, giving 0 to Length-1.
        display_hintNumber = Random.Range(0, hint_data.Length);

        //if a new hint, or the only one
        if (display_hintNumber != previousHint || hint_data.Length == 1)
        {
            GetComponent<Text>().text = "Hint: " + hint_data[display_hintNumber];
            previousHint = display_hintNumber;
            yield return new WaitForSeconds(2.0f);
            StartCoroutine(showHint());

        }

        //Else choose another hint
        else
        {
            // A repeat pick retries at once, with no wait, until a different hint comes up.
            StartCoroutine(showHint());
        }
    }


}
