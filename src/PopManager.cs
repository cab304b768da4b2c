using UnityEngine;

/// <summary>
/// Opens the menu's popups; it stands on the same object as LoadAdd.
/// </summary>
public class PopManager : MonoBehaviour
{
	public static PopManager pm;

	public GameObject Offer50Popup;
	public GameObject WatchVideoBar;
	public GameObject CheckInternetPopup;
	public GameObject UnlockSnakesPopup;

	void Awake()
	{
		pm = this;
	}

	public void display50offpopup()
	{
		Offer50Popup.SetActive(true);
	}

	public void watchvideobarenable()
	{
		WatchVideoBar.SetActive(true);
	}

	public void watchvideobardisable()
	{
		WatchVideoBar.SetActive(false);
	}

	public void checkinternetenable()
	{
		CheckInternetPopup.SetActive(true);
	}

	public void unlocksnakespopupenable()
	{
		UnlockSnakesPopup.SetActive(true);
	}

	/// <summary>
	/// A rewarded video finished for the skin shown: its count goes down by one, and at 0 the skin
	/// is unlocked as a coin purchase unlocks it.
	/// </summary>
	public void watchedvideo()
	{
		string key = "WatchVideo" + ChangeMatScript.currentsnake;
		PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key) - 1);

		if (PlayerPrefs.GetInt(key) == 0)
		{
			PlayerPrefs.SetInt("Snak" + ChangeMatScript.currentsnake, 1);
			ChangeMatScript.ChangeMatScript_Reference.changesnake();
			ChangeMatScript.ChangeMatScript_Reference.selectBtn.SetActive(true);
			watchvideobardisable();
		}
	}
}
