/*
 * Rewarded-video flow: loadads initializes Unity Ads in test mode, showads waits for a ready ad
 * and plays rewardedVideo, and allow acts as a five-second lock on the reward.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class unityadsdisplay2 : MonoBehaviour {
	
	/// <summary>
	/// True while the grant lock is held; adshowed clears it.
	/// </summary>
	public  bool allow;
	public void loadads() {
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", true);
	
	}
	
	
	public void showads() {
		StartCoroutine (ShowAdWhenReady ());
	}
	
	
	IEnumerator ShowAdWhenReady() {		
		while (!Advertisement.IsReady()) {
			yield return null;
		}
		Advertisement.Show("rewardedVideo",new ShowOptions {resultCallback = HandleAdResult});
		
	}
	
	void HandleAdResult(ShowResult result){
		switch (result) {
		case ShowResult.Finished:
			// A second Finished within five seconds of a grant is logged but adds no Coins; Invoke
			// runs adshowed to reopen the lock.
			if(!allow){

				PlayerPrefs.SetInt ("Coins",PlayerPrefs.GetInt("Coins")+500);
				allow=true;
				Invoke ("adshowed", 5f);
			}
			Debug.Log ("Players get coins");
			break;
		case ShowResult.Skipped:
			Debug.Log ("Player did not watch");
			break;
		case ShowResult.Failed:
			Debug.Log("Player failed to lunch");
			break;
		}
	}
	public void adshowed(){
		allow = false;
	}
}
