/*
 * Initializes Unity Ads on start and shows a single ad once one is ready.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;

public class AnuncioConfig : MonoBehaviour
{
    void Start()
    {
        Advertisement.Initialize("YOUR_GAME_ID", false); 
        StartCoroutine(ShowAdWhenReady());
    }

    IEnumerator ShowAdWhenReady()
    {
        // Checks again every frame.
        while (!Advertisement.IsReady()) {
            yield return null;
        }

        Advertisement.Show();
    }
}
