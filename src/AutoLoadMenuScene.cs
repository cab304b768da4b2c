using UnityEngine;
using System.Collections;
/// <summary>
/// Automatically loads the menu scene after a given time has passed. 
/// </summary>
public class AutoLoadMenuScene : MonoBehaviour

{

    /// <summary>
    /// Resets the Load, SharkLevelPopup and RatePopup flags at each launch and counts launches in
    /// SceneLoadCount, starting from 1.
    /// </summary>
    void Start()
    {
        PlayerPrefs.SetInt("Load" , 0);
        PlayerPrefs.SetInt("SharkLevelPopup" , 0);
        PlayerPrefs.SetInt("RatePopup" , 0);

        

        if (!PlayerPrefs.HasKey("SceneLoadCount"))
        {
            PlayerPrefs.SetInt("SceneLoadCount", 1);
        }
        else if (PlayerPrefs.HasKey("SceneLoadCount"))
        {
            PlayerPrefs.SetInt("SceneLoadCount", PlayerPrefs.GetInt("SceneLoadCount") + 1);
        }


        // The splash waits 12 seconds before the MainMenu scene loads, whatever the load state.
        StartCoroutine(LoadMenuScene(12f));
    }
    /// <summary>
    /// Waits for the time specified in secs, then loads the scene.
    /// </summary>
    /// <param name="waitTime">Wait time.</param>
    IEnumerator LoadMenuScene(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        Application.LoadLevel("MainMenu");
    }

}
