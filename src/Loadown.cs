/*
 * When enabled, runs the game-over play button action two seconds later.
 */
using UnityEngine;

public class Loadown : MonoBehaviour {



	void OnEnable()
	{
		Invoke("Restart", 2);
	}



	void Restart()
	{
		GameManager.instance.OnGameOverPlayButton();
	}




}
