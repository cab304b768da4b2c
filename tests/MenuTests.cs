/*
 * Checks the main menu's handlers: mode choice and name storing, the start gate set by
 * OBMENOReadXML.startbutton, the skin screen, settings for control side and sound, boosters and
 * the unlock panel, the rate popup and the matchmaking loader. Each test opens the menu with Menu,
 * calls the Ui handlers directly, and checks objects, labels, PlayerPrefs and console text.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
	[Fact]
	public void ModeButtons_StoreTheModeAndTheTypedName()
	{
		Menu();
		// Multiplayer, Survival and Level store modes 1, 2 and 3. Multiplayer also copies the
		// typed label text into Name, and the other two close the name popup.
		Get<UILabel>("PlayerName").text = "Bob";
		Ui.Multiplayer();
		Assert.Equal(1, Pref("Mode"));
		Assert.Equal("Bob", PlayerPrefs.GetString("Name"));
		Ui.EnterNamePopup.SetActive(true);
		Ui.Survival();
		Assert.Equal(2, Pref("Mode"));
		Assert.False(On("EnterNamePopup"));
		Ui.EnterNamePopup.SetActive(true);
		Ui.Level();
		Assert.Equal(3, Pref("Mode"));
		Assert.False(On("EnterNamePopup"));
	}

	[Fact]
	public void ModeGate_WithStartbuttonTrue_HoldsAfterTheFirstClickUntilStarted()
	{
		Menu();
		// With startbutton "true", the first mode click still goes through. Once FirstTimeclick is
		// 1, clicks are held until AlreadyStarted is 1.
		OBMENOReadXML.startbutton = "true";
		Ui.Survival();
		Assert.Equal(2, Pref("Mode"));
		PlayerPrefs.SetInt("FirstTimeclick", 1);
		Ui.Level();
		Ui.Multiplayer();
		Assert.Equal(2, Pref("Mode"));
		PlayerPrefs.SetInt("AlreadyStarted", 1);
		Ui.Multiplayer();
		Assert.Equal(1, Pref("Mode"));
	}

	[Fact]
	public void SkinScreen_OpensByModeAndBackRestoresTheMenu()
	{
		Menu();
		PlayerPrefs.SetInt("Mode", 2);
		Ui.Snakeselection();
		Assert.True(On("UnlockSnakesPopup") && On("SnakeSelection") && On("SkinStage"));
		Assert.False(On("MainMenu"));
		Ui.BackFromSnakeselection();
		Assert.True(On("MainMenu"));
		Assert.False(On("SnakeSelection") || On("SkinStage"));

		// In mode 1, while Type is unset, the skin button opens the name popup with its Pop
		// animation instead of the skin screen.
		PlayerPrefs.SetInt("Mode", 1);
		Ui.Snakeselection();
		Assert.True(On("EnterNamePopup"));
		Assert.Contains("Animator on EnterNamePopup plays Pop", Out);
		Assert.False(On("SnakeSelection"));
		PlayerPrefs.SetInt("Type", 1);
		Ui.Snakeselection();
		Assert.True(On("SnakeSelection"));
		Assert.False(On("EnterNamePopup") || On("MainMenu"));
	}

	[Fact]
	public void SkinScreen_WithStartbuttonTrue_FirstClickGoesToTheStore()
	{
		Menu();
		// On the first skin click, the gate sends the player to the skins store, which stays
		// unpaid here, and stores FirstTimeclick 1. The next click opens the screen.
		OBMENOReadXML.startbutton = "true";
		PlayerPrefs.SetInt("Mode", 2);
		Ui.Snakeselection();
		Assert.Contains("Store: purchase of skins not paid", Out);
		Assert.Equal(1, Pref("FirstTimeclick"));
		Assert.False(On("SnakeSelection"));
		Ui.Snakeselection();
		Assert.True(On("SnakeSelection"));
	}

	[Fact]
	public void Settings_StoreTheSideAndTurnEveryAudioSourceOffAndOn()
	{
		Menu();
		Ui.settingsScreen();
		Assert.True(On("Settings"));
		Assert.False(On("MainMenu") || On("Title"));
		Settings_Screen settings = Get<Settings_Screen>("Settings");
		// RightControl stores Left as 1. When the joystick canvas is turned on later, it shows the
		// right-side controls.
		settings.RightControl();
		Assert.Equal(1, Pref("Left"));
		Assert.True(On("RightOk"));
		Assert.False(On("LeftOk"));
		// Sound stores 1 when off and 0 when on. Either way, the toggle shown is the one for the
		// other state.
		Ui.SoundOFF();
		settings.Off();
		Assert.False(Get<AudioSource>("ButtonSound").enabled || Get<AudioSource>("OverSound").enabled);
		Assert.Equal(1, Pref("Sound"));
		Assert.True(On("SoundOn"));
		Ui.SoundON();
		settings.On();
		Assert.True(Get<AudioSource>("ButtonSound").enabled && Get<AudioSource>("OverSound").enabled);
		Assert.Equal(0, Pref("Sound"));
		Assert.True(On("SoundOff"));
		Ui.Settings_Ok();
		Assert.False(On("Settings"));
		Assert.True(On("MainMenu"));
		GameManager.instance.InGameJoystickCanvas.SetActive(true);
		Assert.True(On("RightJoy") && On("RightEner"));
		Assert.False(On("LeftJoy") || On("LeftEner"));
	}

	[Fact]
	public void Boosters_OpenAndClose_UnlockPanelAlternatesItsButtons()
	{
		Menu();
		Ui.BoostersBtn();
		Assert.True(On("Boosters"));
		Assert.False(On("MainMenu") || On("Title"));
		Ui.Back_Booster();
		Assert.False(On("Boosters"));
		Assert.True(On("MainMenu"));

		PlayerPrefs.SetInt("Coins", 70);
		// The unlock panel alternates its button sets on each opening: first Back1 with Unlock3,
		// then Back3 with Unlock2. A later frame picks up a new Coins value in the label.
		PopManager.pm.unlocksnakespopupenable();
		Assert.True(On("Back1") && On("Unlock3"));
		Assert.False(On("Back3") || On("Unlock2"));
		Assert.Equal("70", Get<UILabel>("CoinsLabel").text);
		PopManager.pm.UnlockSnakesPopup.SetActive(false);
		PopManager.pm.unlocksnakespopupenable();
		Assert.True(On("Back3") && On("Unlock2"));
		Assert.False(On("Back1") || On("Unlock3"));
		PlayerPrefs.SetInt("Coins", 20);
		Engine.Frame();
		Assert.Equal("20", Get<UILabel>("CoinsLabel").text);
	}

	[Fact]
	public void Rate_OpensTheStorePageThenGoesOnToTheMatch()
	{
		Menu();
		Ui.RatePopUp.SetActive(true);
		// RateThisGame prints the store page, stores Rate 1 and moves on to the loading screen, so
		// the match starts after 3 s. The menu variant does the first two and stays.
		Ui.RateThisGame();
		Assert.Contains("Open URL: https://play.google.com/store/apps/details?id=YOUR_APP_ID", Out);
		Assert.Equal(1, Pref("Rate"));
		Assert.False(On("RatePopUp"));
		Assert.True(On("LoadingScreen"));
		Engine.Run(3.05f);
		Assert.True(On("GameplayCamera"));
	}

	[Fact]
	public void RateFromTheMenu_OpensTheStorePageAndStays()
	{
		Menu();
		Ui.RatePopUp.SetActive(true);
		Ui.RateThisGameMainmenu();
		Assert.Contains("Open URL:", Out);
		Assert.Equal(1, Pref("Rate"));
		Assert.False(On("RatePopUp") || On("LoadingScreen"));
		Engine.Run(3.05f);
		Assert.False(On("GameplayCamera"));
	}

	[Fact]
	public void FakeInterLoad_HidesTheMenusAndShowsTheLoader()
	{
		Menu();
		Ui.FakeInterLoad();
		Assert.False(On("MainMenu") || On("Title") || On("SnakeSelection") || On("LoadingScreen"));
		Assert.True(On("Loading_Overaction"));
	}
}
