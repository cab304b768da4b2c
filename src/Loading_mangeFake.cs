/*
 * Plays a timed connection sequence of status messages beside a looping three-dot animation, then
 * hands off to Uiscripting.Temp_Loading and hides itself. OnEnable starts two Invoke chains: the
 * dot cycle, and a message chain in which each step schedules the next two seconds later. Update
 * refreshes Internet_Active every frame, and each message step reads it; when it is false, all
 * pending invokes are cancelled and the player snake's no-internet popup is shown instead.
 */
using UnityEngine;

public class Loading_mangeFake : MonoBehaviour {





	public GameObject dot1;
	public GameObject dot2;
	public GameObject dot3;
	public GameObject TextInt;
	public GameObject RingLoad;
	public GameObject LoadingText;
	public bool Internet_Active;
	float time;
	void OnEnable() {


		Internet_Active=false;

		// The int overload of Random.Range excludes its upper bound, so this is a whole number
		// from 6 to 11; it is only shown in the average wait message.
		time=Random.Range(6,12);


		// Clears chains left from an earlier enable, so re-enabling never runs two dot cycles or
		// message chains at once.
		CancelInvoke();
		Invoke("Dot1", 1);
		Invoke("Now", 2);
		TextInt.GetComponent<UILabel>().text = string.Empty;

	}

	void Now()
	{
		TextInt.GetComponent<UILabel>().text = "Checking internet connection...";

		Invoke("DisplayInt", 2);



	}


	/// <summary>
	/// Dot1 to Dot4 form an endless one-second cycle of one, two, three, then no dots; only
	/// CancelInvoke stops it.
	/// </summary>
	void Dot1()
	{
		dot1.SetActive(true);
		dot2.SetActive(false);
		dot3.SetActive(false);
		Invoke("Dot2", 1);
	}

	void Dot2()
	{
		dot1.SetActive(true);
		dot2.SetActive(true);
		dot3.SetActive(false);
		Invoke("Dot3", 1);
	}

	void Dot3()
	{
		dot1.SetActive(true);
		dot2.SetActive(true);
		dot3.SetActive(true);
		Invoke("Dot4", 1);
	}

	void Dot4()
	{
		dot1.SetActive(false);
		dot2.SetActive(false);
		dot3.SetActive(false);
		Invoke("Dot1", 1);
	}

	// Update is called once per frame
	void Update () {

		CheckInternet();
	}

	void CheckInternet()
	{
		// Counts either a Wi-Fi/LAN or a carrier data route as online; this only checks that a
		// route exists, not that a server answers.
		if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork
		    || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
		{
			Internet_Active= true;
		}
		else
		{
			Internet_Active=false;

		}
	}


	void DisplayInt()
	{

		if (Internet_Active) {
			TextInt.GetComponent<UILabel>().text = "Checking internet connection...";
			Invoke("FindCloseser", 2);
		} else {
			// Cancelling everything also stops the dot cycle, so the animation freezes under the
			// popup.
			CancelInvoke();
			Uiscripting.uiscript_ref.PlayerSnake.GetComponent<Snake>().NointernetPopupFun();
		}

	}
	void FindCloseser()
	{
		if (Internet_Active) {
			TextInt.GetComponent<UILabel>().text = "Finding Closest world server...";
			Invoke("Connectser", 2);
		} else {
			CancelInvoke();
			Uiscripting.uiscript_ref.PlayerSnake.GetComponent<Snake>().NointernetPopupFun();
		}
	}

	void Connectser()
	{
		if (Internet_Active) {
			TextInt.GetComponent<UILabel>().text = "Connecting to local server...";
			Invoke("Avgwait", 2);
		} else {
			CancelInvoke();
			Uiscripting.uiscript_ref.PlayerSnake.GetComponent<Snake>().NointernetPopupFun();
		}

	}
	void Avgwait()
	{
		if (Internet_Active) {

			// For example, with time at 8 this reads "Average wait time 8 seconds...".
			TextInt.GetComponent<UILabel>().text = "Average wait time "+time.ToString()+" seconds...";
			Invoke("SpawnIn", 2);
		} else {
			CancelInvoke();
			Uiscripting.uiscript_ref.PlayerSnake.GetComponent<Snake>().NointernetPopupFun();
		}

	}


	void SpawnIn()
	{
		if (Internet_Active) {
			TextInt.GetComponent<UILabel>().text = "Spawning in 3 Seconds...";
			Invoke("SpawnIn2", 2);
			RingLoad.GetComponent<UISprite>().color = Color.green;
			LoadingText.GetComponent<UISprite>().color = Color.green;
		} else {
			CancelInvoke();
			Uiscripting.uiscript_ref.PlayerSnake.GetComponent<Snake>().NointernetPopupFun();
		}


	}

	void SpawnIn2()
	{
		if (Internet_Active) {
			TextInt.GetComponent<UILabel>().text = "Spawning in 2 Seconds...";
			Invoke("SpawnIn3", 2);
		} else {
			CancelInvoke();
			Uiscripting.uiscript_ref.PlayerSnake.GetComponent<Snake>().NointernetPopupFun();
		}


	}

	void SpawnIn3()
	{
		if (Internet_Active) {
			TextInt.GetComponent<UILabel>().text = "Spawning in 1 Seconds...";
			Invoke("SpawnIn4", 2);
		} else {
			CancelInvoke();
			Uiscripting.uiscript_ref.PlayerSnake.GetComponent<Snake>().NointernetPopupFun();
		}

	}
	void SpawnIn4()
	{
		if (Internet_Active) {
			TextInt.GetComponent<UILabel>().text = "Spawning in 0 Seconds...";
			// Stops the still-running dot cycle before the hand-off and deactivation.
			CancelInvoke();
			Uiscripting.uiscript_ref.Temp_Loading();


			gameObject.SetActive(false);
		} else {
			CancelInvoke();
			Uiscripting.uiscript_ref.PlayerSnake.GetComponent<Snake>().NointernetPopupFun();
		}


	}





}
