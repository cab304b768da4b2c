/*
 * Chooses the startup view: when the "Load" preference is unset or 0, it shows the ad banner,
 * stores 1 and reveals the menu on the egg camera six seconds later; otherwise it reveals the menu
 * at once on the main menu camera.
 */
using UnityEngine;

public class LoadAdd : MonoBehaviour {



	public GameObject OpenFirstGob;
	public GameObject loading;

	public GameObject mainmenucam;
	public GameObject eggcam;

	void Start () {

		if (PlayerPrefs.GetInt("Load") == 0) {
			GameObject.Find("ADS").GetComponent<AndroidAdMobBannerInterstitial>().ShowBanner();
			PlayerPrefs.SetInt("Load", 1);
			Invoke("Disable__", 6f);
		} else {
			OpenFirstGob.gameObject.SetActive(true);
			loading.gameObject.SetActive(false);

			mainmenucam.SetActive(true);
			eggcam.SetActive(false);
			GetComponent<PopManager>().display50offpopup();
		}


	}

	void Disable__()
	{
		OpenFirstGob.gameObject.SetActive(true);
		loading.gameObject.SetActive(false);

		mainmenucam.SetActive(false);
		eggcam.SetActive(true);
		GetComponent<PopManager>().display50offpopup();
	}




}
