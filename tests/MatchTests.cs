/*
 * Checks the path from the menu into a match: the staged matchmaking sequence and its no-network
 * branch, the random popups of Temp_Loading, the three second loading screen, skin and joystick
 * set-up at match start, level goals and their timers, coin rewards, and the revive offer. Most
 * tests call the menu scripts directly through Ui, GameManager.instance or a component. They then
 * advance game time with Engine.Run and check which objects are on, what labels read and what
 * PlayerPrefs hold.
 */
using UnityEngine;
using Xunit;

public class MatchTests : Game
{
	static UILabel Text(string name)
	{
		return Get<UILabel>(name);
	}

	[Fact]
	public void Matchmaking_StepsEvery2sThenHandsOnToTheLoadingScreen()
	{
		Menu();
		// The steps below trace FakeInterLoad's timeline. The first dot shows at 1.05 s, the
		// connection text at 2.05 s and the third dot at 3.05 s; the server search follows at 6.05
		// s, the local server at 8.05 s, the wait estimate at 10.05 s, and the spawn countdown
		// starts at 12.05 s.
		PlayerPrefs.SetInt("Mode", 1);
		Ui.FakeInterLoad();
		Engine.Run(1.05f);
		Assert.True(On("Dot1"));
		Assert.False(On("Dot2"));
		Engine.Run(1);
		Assert.Equal("Checking internet connection...", Text("TextInt").text);
		Engine.Run(1);
		Assert.True(On("Dot3"));
		Engine.Run(3);
		Assert.Equal("Finding Closest world server...", Text("TextInt").text);
		Engine.Run(2);
		Assert.Equal("Connecting to local server...", Text("TextInt").text);
		Engine.Run(2);
		// The wait estimate is random, so the pattern accepts any value from 6 to 11 seconds.
		Assert.Matches(@"^Average wait time ([6-9]|1[01]) seconds\.\.\.$", Text("TextInt").text);
		Engine.Run(2);
		Assert.Equal("Spawning in 3 Seconds...", Text("TextInt").text);
		Assert.Equal(Color.green, Get<UISprite>("RingLoad").color);
		Assert.Equal(Color.green, Get<UISprite>("LoadingText").color);
		// Six more seconds take the countdown from 3 to 0 and swap the matchmaking overlay for the
		// loading screen.
		Engine.Run(6);
		Assert.Equal("Spawning in 0 Seconds...", Text("TextInt").text);
		Assert.False(On("Loading_Overaction"));
		Assert.True(On("LoadingScreen"));
	}

	[Fact]
	public void Matchmaking_WithoutANetwork_ShowsNoInternetAndStops()
	{
		Menu();
		// This override makes internetReachability report no network, whatever the machine's
		// state.
		Application.reachability = NetworkReachability.NotReachable;
		Ui.FakeInterLoad();
		// The popup appears between 3.9 and 4.1 s. Twenty more seconds show the sequence stays on
		// the connection check and never reaches the loading screen.
		Engine.Run(3.9f);
		Assert.False(On("NoInternetPopup"));
		Engine.Run(0.2f);
		Assert.True(On("NoInternetPopup"));
		Engine.Run(20);
		Assert.Equal("Checking internet connection...", Text("TextInt").text);
		Assert.True(On("Loading_Overaction"));
		Assert.False(On("LoadingScreen"));
	}

	/// <summary>
	/// How many of 300 calls of Temp_Loading show the popup.
	/// </summary>
	static int Popups(int mode, int rate, GameObject popup)
	{
		PlayerPrefs.SetInt("Mode", mode);
		PlayerPrefs.SetInt("Rate", rate);
		int shown = 0;
		// Each round switches both objects off first, so the result reflects only what
		// Temp_Loading turned on. The assertion requires exactly one of the two, so a popup
		// appears in place of the loading screen.
		for (int n = 0; n < 300; n++)
		{
			popup.SetActive(false);
			Ui.Loading_Screen.SetActive(false);
			Ui.Temp_Loading();
			Assert.NotEqual(popup.activeSelf, Ui.Loading_Screen.activeSelf);
			shown += popup.activeSelf ? 1 : 0;
		}
		return shown;
	}

	[Fact]
	public void TempLoading_HidesTheMenus_Mode2ShowsPlayBiggerTwoInThree()
	{
		Menu();
		// A fixed seed keeps the counts repeatable. The range 170 to 230 out of 300 is two in
		// three (200) with slack, and it holds whether or not Rate is set.
		Random.InitState(7);
		Ui.Temp_Loading();
		Assert.False(On("MainMenu") || On("Title") || On("SnakeSelection"));
		Assert.InRange(Popups(2, 0, Ui.PlayBigger), 170, 230);
		Assert.InRange(Popups(2, 1, Ui.PlayBigger), 170, 230);
	}

	[Fact]
	public void TempLoading_RatePopupOneInThreeOnlyWhileUnratedAndNotInMode1()
	{
		Menu();
		Random.InitState(7);
		// Unrated in mode 3, about one round in three shows the rate popup (100 of 300, allowed 70
		// to 130). Once Rate is 1, or in mode 1, none of the 300 rounds do.
		Assert.InRange(Popups(3, 0, Ui.RatePopUp), 70, 130);
		Assert.Equal(0, Popups(3, 1, Ui.RatePopUp));
		Assert.Equal(0, Popups(1, 0, Ui.RatePopUp));
	}

	[Fact]
	public void LoadingScreen_StartsTheMatchAfter3s()
	{
		Menu();
		PlayerPrefs.SetInt("Mode", 1);
		Ui.Temp_Loading();
		Assert.True(On("LoadingScreen"));
		// The match starts between 2.9 and 3.1 s after the loading screen appears.
		Engine.Run(2.9f);
		Assert.False(On("GameplayCamera"));
		Engine.Run(0.2f);
		Assert.True(On("GameplayCamera") && On("JoystickCanvas"));
		Assert.False(On("LoadingScreen"));
	}

	[Fact]
	public void MatchStart_AppliesTheChosenSkinAndTheLeftJoystick()
	{
		Menu();
		// Skin index 3 maps to AllMats[2] for head, body and tail. A fresh prefs file leaves Left
		// at 0, which gives the left-side joystick.
		ChangeMatScript.ChangeMatScript_Reference.i = 3;
		GameManager.instance.WaitLoading();
		Snake player = Ui.PlayerSnake.GetComponent<Snake>();
		Piece part = player.snakePartPrefab.GetComponent<Piece>();
		Assert.False(On("LoadingScreen") || On("MainMenu") || On("Title"));
		Assert.True(On("GameplayCamera"));
		Assert.Same(player.AllMats[2], player.Head_.GetComponent<MeshRenderer>().material);
		Assert.Same(player.AllMats[2], part.Body.GetComponent<MeshRenderer>().material);
		Assert.Same(player.AllMats[2], part.Tail.GetComponent<MeshRenderer>().material);
		Assert.True(On("JoystickCanvas") && On("LeftJoy") && On("LeftEner"));
		Assert.False(On("RightJoy") || On("RightEner"));
	}

	[Fact]
	public void MatchStart_TheFreeSkinTakesTheLastMaterial()
	{
		Menu();
		// Without setting the skin index, the player gets the last material, AllMats[8].
		GameManager.instance.WaitLoading();
		Snake player = Ui.PlayerSnake.GetComponent<Snake>();
		Assert.Same(player.AllMats[8], player.Head_.GetComponent<MeshRenderer>().material);
		Assert.Same(player.AllMats[8], player.snakePartPrefab.GetComponent<Piece>().Tail.GetComponent<MeshRenderer>().material);
	}

	[Fact]
	public void LevelGoal_PausesWithItsTimerAndCancelResumes()
	{
		Menu();
		PlayerPrefs.SetInt("Mode", 3);
		// Level 5 is a 55 second survival goal. Its panel opens between 0.45 and 0.55 s and
		// freezes time with timeScale 0.
		PlayerPrefs.SetInt("Lev", 5);
		GameManager.instance.WaitLoading();
		Assert.Equal(1, Pref("Born"));
		Engine.Run(0.45f);
		Assert.False(On("LevelUI"));
		Engine.Run(0.1f);
		Assert.Equal(0, Time.timeScale);
		Assert.True(On("LevelUI") && On("LevelMode") && On("bgtimer"));
		Assert.Equal("Survive for 55 Seconds", Text("TextLevel").text);
		Assert.True(Get<TimerScript>("UI Root").enabled);
		// Cancel_Level restores timeScale to 1. Born, set to 1 at match start, drops to 0 between
		// 0.9 and 1.1 s later.
		Ui.Cancel_Level();
		Assert.Equal(1, Time.timeScale);
		Assert.False(On("LevelUI"));
		Engine.Run(0.9f);
		Assert.Equal(1, Pref("Born"));
		Engine.Run(0.2f);
		Assert.Equal(0, Pref("Born"));
	}

	[Theory]
	[InlineData(1, "Increase Snake length to 15", "bgneededlength")]
	[InlineData(2, "Kill One Snake", "kills")]
	public void LevelGoal_LengthAndKillGoalsShowTheirPanels(int lev, string goal, string panel)
	{
		Menu();
		PlayerPrefs.SetInt("Mode", 3);
		PlayerPrefs.SetInt("Lev", lev);
		GameManager.instance.WaitLoading();
		Engine.Run(0.55f);
		Assert.Equal(goal, Text("TextLevel").text);
		Assert.True(On(panel));
		Assert.False(On("bgtimer") || Get<TimerScript>("UI Root").enabled);
		// Only the length goal fills NeededLength; the kill goal leaves it empty.
		Assert.Equal(lev == 1 ? "Needed Length :- 15" : "", Text("NeededLength").text);
	}

	/// <summary>
	/// Starts the given level in mode 3 and closes its goal panel once it has shown at 0.55 s, so
	/// the level then runs at normal time.
	/// </summary>
	static void PlayLevel(int lev)
	{
		Menu();
		PlayerPrefs.SetInt("Mode", 3);
		PlayerPrefs.SetInt("Lev", lev);
		GameManager.instance.WaitLoading();
		Engine.Run(0.55f);
		Ui.Cancel_Level();
	}

	/// <summary>
	/// Shared checks for a finished level. The completion panel and sound are on, the in-game UI is
	/// off, the banner has shown, Lev holds next, Born is back at 1 and Mode is 0.
	/// </summary>
	void AssertCompleted(int next)
	{
		Assert.True(On("LevelComplete") && Get<AudioSource>("OverSound").isPlaying);
		Assert.False(On("LevelMode") || On("JoystickCanvas"));
		Assert.Contains("AdMob: banner shown", Out);
		Assert.Equal(next, Pref("Lev"));
		Assert.Equal(1, Pref("Born"));
		Assert.Equal(0, Pref("Mode"));
	}

	/// <summary>
	/// Levels 0, 3 and 5 count up to 20, 40 and 55 s. Half a second past the target the level is
	/// still open, and 3 s past it the level is complete and has paid 25 coins.
	/// </summary>
	[Theory]
	[InlineData(0, 20)]
	[InlineData(3, 40)]
	[InlineData(5, 55)]
	public void CountUpLevels_CompleteAfterTheirTime(int lev, int seconds)
	{
		PlayLevel(lev);
		Engine.Run(seconds + 0.5f);
		Assert.False(On("LevelComplete"));
		Engine.Run(2.5f);
		AssertCompleted(lev + 1);
		Assert.Equal("25", Text("LevelCompleteCoins").text);
	}

	/// <summary>
	/// Countdown levels. For level 8, after 58 s the label reads 00:4 and the level is still open;
	/// by 63 s it is complete and Lev is 9.
	/// </summary>
	[Theory]
	[InlineData(8, 1)]
	[InlineData(9, 2)]
	[InlineData(13, 3)]
	public void CountDownLevels_CompleteAfterTheMinutesTheyShowAndAdvance(int lev, int minutes)
	{
		PlayLevel(lev);
		Engine.Run(minutes * 62 - 4);
		Assert.False(On("LevelComplete"));
		Assert.Equal("Timer:-  00:4", Text("Timer").text);
		Engine.Run(5);
		AssertCompleted(lev + 1);
	}

	[Fact]
	public void FromLevel15_TheCountdownOnlyStops()
	{
		Menu();
		PlayerPrefs.SetInt("Lev", 15);
		TimerScript timer = Get<TimerScript>("UI Root");
		timer.minutes = 1;
		timer.enabled = true;
		Engine.Run(65);
		Assert.Equal(15, Pref("Lev"));
		Assert.False(On("LevelComplete"));
		Assert.Equal("Timer:-  00:0", Text("Timer").text);
	}

	/// <summary>
	/// Sizes 9, 10, 69 and 70 sit on either side of band edges at 10 and 70. In both modes they pay
	/// 0, 5, 30 and 55 coins.
	/// </summary>
	[Theory]
	[InlineData(1, 9, 0)]
	[InlineData(1, 10, 5)]
	[InlineData(1, 69, 30)]
	[InlineData(1, 70, 55)]
	[InlineData(2, 9, 0)]
	[InlineData(2, 10, 5)]
	[InlineData(2, 69, 30)]
	[InlineData(2, 70, 55)]
	public void Rewards_PayBySizeBand(int mode, int size, int coins)
	{
		Menu();
		PlayerPrefs.SetInt("Mode", mode);
		Snake player = Ui.PlayerSnake.GetComponent<Snake>();
		// Length is raised by adding an existing piece reference until Count reaches size, and the
		// size label follows that count.
		while (player.snakePieces.Count < size)
			player.snakePieces.Add(player.snakePieces[1]);
		player.SnakeHead.GetComponent<SnakeHead>().DeadByMe = 2;
		// Turning the completion panel on fills its labels and adds the reward to Coins.
		Ui.LevelComplete.SetActive(true);
		Assert.Equal(size.ToString(), Text("LevelCompleteSize").text);
		Assert.Equal("2", Text("LevelCompleteKills").text);
		Assert.Equal(coins.ToString(), Text("LevelCompleteCoins").text);
		Assert.Equal(coins, Pref("Coins"));
	}

	[Fact]
	public void Rewards_Mode3PaysOnlyForACompletedLevel()
	{
		Menu();
		PlayerPrefs.SetInt("Mode", 3);
		// In mode 3 a failed level pays 0, while a completed one pays a flat 25.
		Ui.LevelFail.SetActive(true);
		Assert.Equal("0", Text("LevelFailCoins").text);
		Assert.Equal(0, Pref("Coins"));
		Ui.LevelComplete.SetActive(true);
		Assert.Equal("25", Text("LevelCompleteCoins").text);
		Assert.Equal(25, Pref("Coins"));
	}

	[Fact]
	public void ReviveOffer_UnansweredFor10s_OpensTheGameOverPanel()
	{
		Menu();
		// The offer times out between 9.9 and 10.1 s, turning both revive objects off and the game
		// over panel on.
		Ui.watchavideoenable();
		Assert.True(On("WatchaVideo") && On("Loadingtime"));
		Engine.Run(9.9f);
		Assert.True(On("WatchaVideo"));
		Engine.Run(0.2f);
		Assert.False(On("WatchaVideo") || Ui.Loadingtime.activeSelf);
		Assert.True(On("LevelFail"));
	}

	[Fact]
	public void ReviveOffer_AnsweredStopsTheCountdown()
	{
		Menu();
		Ui.watchavideoenable();
		// After invoke_cancelwatchvideo, 11 seconds, past the 10 second limit, still leave the
		// offer up and LevelFail off.
		Ui.invoke_cancelwatchvideo();
		Engine.Run(11);
		Assert.True(On("WatchaVideo"));
		Assert.False(On("LevelFail"));
	}
}
