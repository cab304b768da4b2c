using UnityEngine;

public class GameManager : MonoBehaviour
{
	public static GameManager instance;

	public GameObject InGameJoystickCanvas;

	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// The loading screen is over: the match starts and the joystick canvas comes on.
	/// </summary>
	public void WaitLoading()
	{
		Uiscripting.uiscript_ref.Stop_Playgame();
		InGameJoystickCanvas.SetActive(true);
	}

	/// <summary>
	/// The revive offer ran out: it closes and the game-over panel opens.
	/// </summary>
	public void Cancel_WatchVideo()
	{
		Uiscripting.uiscript_ref.WatchaVideo.SetActive(false);
		Uiscripting.uiscript_ref.LevelFail.SetActive(true);
	}

	/// <summary>
	/// Restarts from the main menu, which opens straight on the menu since Load is 1 by then.
	/// </summary>
	public void OnGameOverPlayButton()
	{
		Application.LoadLevel("MainMenu");
	}
}
