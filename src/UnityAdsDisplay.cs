/*
 * At start, initializes Unity Ads in test mode, adds 1000 to stored collectedcoins, then shows the
 * default ad once ready.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class unityadsdisplay : MonoBehaviour {

	void Start () {
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", true);
		PlayerPrefs.SetInt ("collectedcoins", PlayerPrefs.GetInt ("collectedcoins") + 1000);

		StartCoroutine (ShowAdWhenReady ());
	}
	
	IEnumerator ShowAdWhenReady() {
		
		while (!Advertisement.IsReady())
		{
			yield return null;
		}
		
		Advertisement.Show();

	}
}
