/*
 * Each enable toggles the saved "Buttons" flag and shows a different pair of back and unlock
 * buttons. A label shows the saved coin count and is refreshed every frame.
 */
using UnityEngine;

public class Buttons_Unlock : MonoBehaviour {

	public GameObject[] Back_btns;
	public GameObject[] Unlock_btn;

	public GameObject Presence_Of_Coins;

	void OnEnable()
	{
		// A flag of 0 shows back 0 and unlock 2, and a flag of 1 shows back 2 and unlock 1; any
		// other value changes nothing. Unlock_btn needs at least as many entries as Back_btns.
		if(PlayerPrefs.GetInt ("Buttons") == 0)
		{
			PlayerPrefs.SetInt ("Buttons", 1);
			for(int i = 0; i < Back_btns.Length; i++)
			{
				Back_btns[i].SetActive (false);
				Unlock_btn[i].SetActive (false);
			}
			Back_btns [0].SetActive (true);
			Unlock_btn [2].SetActive (true);
		}
		else if(PlayerPrefs.GetInt ("Buttons") == 1)
		{
			PlayerPrefs.SetInt ("Buttons", 0);
			for(int i = 0; i < Back_btns.Length;i++)
			{
				Back_btns[i].SetActive (false);
				Unlock_btn[i].SetActive (false);
			}
			Back_btns [2].SetActive (true);
			Unlock_btn [1].SetActive (true);
		}

		Presence_Of_Coins.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Coins").ToString ();
	}

	void Update()
	{
		Presence_Of_Coins.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Coins").ToString ();
	}
}
