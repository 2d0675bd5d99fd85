/*
 * Fades an image out at startup by lowering its alpha one fixed step every 0.05 seconds until it
 * reaches zero or below.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class LoadingHandler : MonoBehaviour
{
    public Image LoadingLayer;
    public float alphaDecreaseAmount;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(LoadIt());
     
    }

    IEnumerator LoadIt()
    {
        while (LoadingLayer.color.a > 0)
        {
            Color temp = LoadingLayer.color;
            // A step of 0.1 clears alpha 1 in about ten steps; a step of zero or less never ends
            // the loop.
            temp.a -= alphaDecreaseAmount;
            LoadingLayer.color = temp;
            yield return new WaitForSeconds(0.05f);
        }
    }
}
