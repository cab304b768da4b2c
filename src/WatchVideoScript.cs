using UnityEngine;

/// <summary>
/// Tracks how many rewarded videos each character still needs, shown as an NGUI sprite fill.
/// </summary>
public class WatchVideoScript: MonoBehaviour {

	public UISprite watchvideo;
	void Start () {
		// GetInt returns 0 for a missing key, so this seeds the counters only on the first run.
		if (PlayerPrefs.GetInt ("FirsttimeInstall") == 0) {
			PlayerPrefs.SetInt ("FirsttimeInstall",1);
			PlayerPrefs.SetInt ("WatchVideo1",3);
			PlayerPrefs.SetInt ("WatchVideo2",3);
			PlayerPrefs.SetInt ("WatchVideo3",3);
			PlayerPrefs.SetInt ("WatchVideo4",3);
			PlayerPrefs.SetInt ("WatchVideo5",3);
			PlayerPrefs.SetInt ("WatchVideo6",3);
			PlayerPrefs.SetInt ("WatchVideo7",3);
			PlayerPrefs.SetInt ("WatchVideo8",3);
		}
	}

	// Update is called once per frame
	void Update () {
	
		// The key suffix is currentsnake, the skin shown, so skin 1 reads WatchVideo1. Counts map 3 or
		// more to fill 0, 2 to 0.33, 1 to 0.66 and 0 to 1. A negative count leaves the fill
		// unchanged.
		if (PlayerPrefs.GetInt ("WatchVideo"+ChangeMatScript.currentsnake)>2 ){
			watchvideo.fillAmount=0;
		}
		else if (PlayerPrefs.GetInt ("WatchVideo"+ChangeMatScript.currentsnake)==2 ){
			watchvideo.fillAmount=0.33f;
		}
		else if (PlayerPrefs.GetInt ("WatchVideo"+ChangeMatScript.currentsnake)==1 ){
			watchvideo.fillAmount=0.66f;
		}
		else if (PlayerPrefs.GetInt ("WatchVideo"+ChangeMatScript.currentsnake)==0 ){
			watchvideo.fillAmount=1f;
		}
	}
}
