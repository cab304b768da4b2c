/*
 * freecoins initializes Unity Ads in test mode, sets addisp and waits for a ready rewardedVideo ad
 * to show; a finished ad calls PopManager.pm.watchedvideo, a failed one checkinternetenable.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class unityadsdisplay3 : MonoBehaviour {
	/// <summary>
	/// Set by freecoins and cleared on the first Finished result, so one request triggers
	/// watchedvideo at most once; calling Loadads alone leaves it unchanged.
	/// </summary>
	public bool addisp;

	public void freecoins() {
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", true);
		addisp = true;
		Loadads ();		
	}
	
		
		public void Loadads() {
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
			if(addisp){
				addisp=false;
				Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", true);
				PopManager.pm.watchedvideo();
			}
			Debug.Log ("Players get coins");
			break;
		case ShowResult.Skipped:
			Debug.Log ("Player did not watch");
			break;
		case ShowResult.Failed:
			Debug.Log("Player failed to lunch");
			PopManager.pm.checkinternetenable();
			break;
		}
	}
	
}
