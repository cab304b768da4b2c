/*
 * Rewarded-video flow: loadads initializes Unity Ads in test mode, showads waits until an ad is
 * ready and plays the rewardedVideo placement, and the result callback records the outcome in
 * PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class unityadsdisplay1 : MonoBehaviour {
	

	public void loadads() {
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", true);
	}


	public void showads() {
			// Cancels any earlier wait on this object, so repeated taps leave only one pending
			// show.
			StopAllCoroutines ();
			StartCoroutine (ShowAdWhenReady ());
		}


	IEnumerator ShowAdWhenReady() {		
		while (!Advertisement.IsReady()) {
			yield return null;
		}
		Advertisement.Show("rewardedVideo",new ShowOptions {resultCallback = HandleAdResult});

	}

	void HandleAdResult(ShowResult result){
		// Finished adds 500 Coins; Finished and Skipped both set watchvideo to 1, Failed sets it
		// to 0.
		switch (result) {
		case ShowResult.Finished:
			PlayerPrefs.SetInt("watchvideo",1);
			PlayerPrefs.SetInt ("Coins",PlayerPrefs.GetInt("Coins")+500);
			Debug.Log ("Players get coins");
			break;
		case ShowResult.Skipped:
			Debug.Log ("Player did not watch");
			PlayerPrefs.SetInt("watchvideo",1);
			break;
		case ShowResult.Failed:
			Debug.Log("Player failed to lunch");
			PlayerPrefs.SetInt("watchvideo",0);
			break;
		}
	}
}
