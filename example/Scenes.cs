/*
 * Builds the objects of the two scenes the host loads by name: Register hands each builder to
 * Engine, and Engine.LoadLevel runs it while holding back all messages, then sends Awake and
 * OnEnable down the roots in the order they were made. Every object comes from Make, so the order
 * of calls here fixes the order of roots and children. That is the order Program's show prints and
 * the order its press and type commands search. BuildMainMenu wires the fields the scripts read.
 * Scripts under an inactive branch such as OpenFirstGob get no Awake until something turns that
 * branch on.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part of the game's two scenes: the objects, their components and the fields wired
/// as the scene files wire them. No script runs while a scene builds.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// These names are the keys given to Engine; LoadLevel with any other name throws, since Engine
	/// looks the builder up in a dictionary.
	/// </summary>
	public const string Splash = "Splash";
	public const string MainMenu = "MainMenu";

	/// <summary>
	/// Must run before the first LoadLevel; calling it again replaces the builders under the same
	/// names.
	/// </summary>
	public static void Register()
	{
		Engine.Register(Splash, BuildSplash);
		Engine.Register(MainMenu, BuildMainMenu);
	}

	/// <summary>
	/// The new object starts at the root, and setting parent moves it to the end of the parent's
	/// children. Objects start active, so only a false argument changes anything here. While a
	/// scene builds, Engine.Sync returns at once, so neither step sends a message.
	/// </summary>
	static GameObject Make(string name, GameObject parent, bool active = true, string tag = "Untagged")
	{
		GameObject g = new GameObject(name) { tag = tag };
		if (parent != null)
			g.transform.parent = parent.transform;
		g.SetActive(active);
		return g;
	}

	static GameObject Label(string name, GameObject parent)
	{
		GameObject g = Make(name, parent);
		g.AddComponent<UILabel>();
		return g;
	}

	/// <summary>
	/// Names count from 1, so Many("Back", popup, 3) gives Back1, Back2 and Back3, children of the
	/// parent in that order; a count of 0 gives an empty array.
	/// </summary>
	static GameObject[] Many(string name, GameObject parent, int count, bool active = true)
	{
		GameObject[] all = new GameObject[count];
		for (int i = 0; i < count; i++)
			all[i] = Make(name + (i + 1), parent, active);
		return all;
	}

	static GameObject Mesh(string name, GameObject parent, Material material)
	{
		GameObject g = Make(name, parent);
		g.AddComponent<MeshRenderer>().material = material;
		return g;
	}

	/// <summary>
	/// A snake of a head and a few pieces; the head is the first child and the first of snakePieces.
	/// </summary>
	static Snake MakeSnake(string name, GameObject parent, int pieces)
	{
		GameObject body = Make(name, parent);
		Snake snake = body.AddComponent<Snake>();
		// SnakeHead and Head_ are one object, so the mesh that takes the skin sits beside the
		// SnakeHead script.
		snake.SnakeHead = snake.Head_ = Mesh("Head", body, new Material());
		snake.SnakeHead.AddComponent<SnakeHead>();
		// The head comes first, then the pieces in order: MakeSnake with 3 pieces gives 4 entries,
		// Head, Piece1, Piece2, Piece3.
		snake.snakePieces = new List<GameObject> { snake.SnakeHead };
		foreach (GameObject piece in Many("Piece", body, pieces))
		{
			piece.AddComponent<Piece>();
			snake.snakePieces.Add(piece);
		}
		return snake;
	}

	/// <summary>
	/// The splash scene is a single root carrying AutoLoadMenuScene.
	/// </summary>
	static void BuildSplash()
	{
		Make("Splash", null).AddComponent<AutoLoadMenuScene>();
	}

	/// <summary>
	/// LoadAdd and PopManager share GameStart, and their fields are filled further down once their
	/// targets exist. No message runs before the build ends, so those late fields are already set
	/// when Awake comes.
	/// </summary>
	static void BuildMainMenu()
	{
		GameObject start = Make("GameStart", null);
		LoadAdd loadAdd = start.AddComponent<LoadAdd>();
		PopManager pop = start.AddComponent<PopManager>();

		Make("ADS", null).AddComponent<AndroidAdMobBannerInterstitial>();
		// FindGameObjectWithTag returns the first active match in hierarchy order, and each of
		// these tags is given to one object only.
		GameObject stat = Make("static object", null, tag: "Stat");
		stat.AddComponent<GamePlayExample>();
		stat.AddComponent<OBMENOReadXML>();
		Make("unityads", null, tag: "unityads").AddComponent<unityadsdisplay2>();
		Make("Unity", null, tag: "Unity").AddComponent<unityadsdisplay1>();
		Make("unityadsdisplay", null).AddComponent<unityadsdisplay>();
		GameObject buttonSound = Make("ButtonSound", null, tag: "But");
		buttonSound.AddComponent<AudioSource>();
		GameObject overSound = Make("OverSound", null, tag: "Over");
		overSound.AddComponent<AudioSource>();
		Make("ShareManager", null).AddComponent<ShareManager>();
		GameObject plane = Mesh("Plane", null, new Material());

		GameObject loading = Make("Loading", null);
		Make("Spinner", loading).AddComponent<LoadRot>();
		GameObject menuCam = Make("MainMenuCamera", null);
		GameObject gameplayCam = Make("GameplayCamera", null, false);
		GameObject goFast = Make("GoFast", null);
		// Image starts with fillAmount 1; this one starts empty.
		goFast.AddComponent<Image>().fillAmount = 0;
		goFast.AddComponent<GoFast_Script>();

		// The canvas starts inactive, so its four children are not active in the hierarchy until
		// GameManager.WaitLoading turns it on.
		GameObject joystick = Make("JoystickCanvas", null, false);
		JoyEnable joy = joystick.AddComponent<JoyEnable>();
		joy.Leftjoy = Make("LeftJoy", joystick);
		joy.RightJoy = Make("RightJoy", joystick);
		joy.LeftEner = Make("LeftEner", joystick);
		joy.Rightener = Make("RightEner", joystick);
		Make("GameManager", null).AddComponent<GameManager>().InGameJoystickCanvas = joystick;

		// UI Root, SkinChanger, Population and FoodManager are built under this inactive object,
		// so none of their scripts wakes with the scene.
		GameObject openFirst = Make("OpenFirstGob", null, false);
		GameObject eggCam = Make("EggCamera", null, false);
		GameObject egg = Make("Egg", eggCam);
		egg.AddComponent<AudioSource>();
		egg.AddComponent<Animator>();
		EggCrack_script crack = egg.AddComponent<EggCrack_script>();
		crack.EggMat = new Material();
		// Seven textures, named Egg0 to Egg6.
		crack.Eggs_all = new Texture[7];
		for (int i = 0; i < 7; i++)
			crack.Eggs_all[i] = new Texture { name = "Egg" + i };
		crack.Snake_Anim = Make("SnakeAnim", eggCam, false);
		crack.Snake_Anim.AddComponent<UISprite>();
		crack.Snake_Anim.AddComponent<SnakeAnim>();

		loadAdd.OpenFirstGob = openFirst;
		loadAdd.loading = loading;
		loadAdd.mainmenucam = menuCam;
		loadAdd.eggcam = eggCam;

		// The player's snake, with the skins Apply_Mat hands out and the part new pieces copy.
		Snake player = MakeSnake("PlayerSnake", null, 3);
		// Skin0 to Skin8. By Snake.AllMats, Skin8 is the free skin and SkinN below 8 is skin N+1.
		player.AllMats = new Material[9];
		for (int i = 0; i < 9; i++)
			player.AllMats[i] = new Material { name = "Skin" + i };
		// Made after the pieces, SnakePart is the last child of PlayerSnake. Being inactive, its
		// Piece gets no Awake, and Instantiate copies keep it inactive.
		GameObject part = Make("SnakePart", player.gameObject, false);
		Piece partPiece = part.AddComponent<Piece>();
		partPiece.Body = Mesh("Body", part, new Material());
		partPiece.Tail = Mesh("Tail", part, new Material());
		player.snakePartPrefab = part;

		// Under OpenFirstGob: the UI controller and what it drives.
		GameObject ui = Make("UI Root", openFirst);
		Uiscripting script = ui.AddComponent<Uiscripting>();
		TimerScript timer = ui.AddComponent<TimerScript>();
		// Disabling during the build sends nothing. The timer gets no OnEnable and no Update until
		// something enables it.
		timer.enabled = false;
		timer.minutes = 3;
		script.Gameplaycam = gameplayCam;
		script.PlayerSnake = player.gameObject;
		script.PlaneMain = plane;
		script.Plane_MatDefault = new Material { name = "Plane_MatDefault" };
		script.NewMat = new Material();
		// AllAudio[0] is the button sound and AllAudio[1] the over sound.
		script.AllAudio = new[] { buttonSound, overSound };

		GameObject title = Make("Title", ui);
		script.Tittle = title;
		GameObject menu = Make("MainMenu", ui);
		script.Mainmenu_ui = menu;
		// Once OpenFirstGob is active, this label is what the host's "type PlayerName text"
		// command finds by name.
		player.InputFiels_playername = Label("PlayerName", menu);
		GameObject play = Make("PlayButton", menu);
		play.AddComponent<UISprite>();
		play.AddComponent<BtnAnim>();
		ManageMainmenu mainMenu = menu.AddComponent<ManageMainmenu>();
		mainMenu.Tittle_Efect = Make("TitleEffect", title);
		mainMenu.Tittlr3d = Make("Title3D", title);
		mainMenu.Online_ = Make("Online", menu);
		mainMenu.Online_.AddComponent<UIButton>();
		mainMenu.Multiplayer = Make("Multiplayer", menu);
		mainMenu.Multiplayer.AddComponent<UIButton>();

		script.snake_selectionui = Make("SnakeSelection", ui, false);
		script.EnterNamePopup = Make("EnterNamePopup", ui, false);
		script.EnterNamePopup.AddComponent<Animator>();
		script.Level_Ui = Make("LevelUI", ui, false);
		script.TextLevel = Label("TextLevel", script.Level_Ui);
		script.LevelMode = Make("LevelMode", ui, false);
		script.bgtimer = Make("bgtimer", script.LevelMode, false);
		timer.Minutes_ = Label("Timer", script.bgtimer);
		script.bgpresentlength = Make("bgpresentlength", script.LevelMode, false);
		script.bgneededlength = Make("bgneededlength", script.LevelMode, false);
		Label("NeededLength", script.bgneededlength);
		script.kills = Make("kills", script.LevelMode, false);
		// Both panels come from one build with ItsLevelFail true or false. Restart is added after
		// Rewards returns, so it follows the three labels.
		script.LevelFail = Rewards("LevelFail", ui, player, true);
		Make("Restart", script.LevelFail).AddComponent<Loadown>();
		script.LevelComplete = Rewards("LevelComplete", ui, player, false);
		script.TryAgain = Make("TryAgain", ui, false);
		script.WatchaVideo = Make("WatchaVideo", ui, false);
		script.Loadingtime = Make("Loadingtime", script.WatchaVideo, false);
		script.Loadingtime.AddComponent<UISprite>();
		script.Loadingtime.AddComponent<fillingscript>();
		script.Booster_Ui = Make("Boosters", ui, false);
		script.Loading_Screen = Make("LoadingScreen", ui, false);
		script.RatePopUp = Make("RatePopUp", ui, false);
		script.PlayBigger = Make("PlayBigger", ui, false);
		script.Toplenths = Make("Toplenths", ui, false);

		script.Loading_Overaction = Make("Loading_Overaction", ui, false);
		Loading_mangeFake matchmaking = script.Loading_Overaction.AddComponent<Loading_mangeFake>();
		matchmaking.dot1 = Make("Dot1", script.Loading_Overaction);
		matchmaking.dot2 = Make("Dot2", script.Loading_Overaction);
		matchmaking.dot3 = Make("Dot3", script.Loading_Overaction);
		matchmaking.TextInt = Label("TextInt", script.Loading_Overaction);
		matchmaking.RingLoad = Make("RingLoad", script.Loading_Overaction);
		matchmaking.RingLoad.AddComponent<UISprite>();
		matchmaking.LoadingText = Make("LoadingText", script.Loading_Overaction);
		matchmaking.LoadingText.AddComponent<UISprite>();

		script.settings_screen = Make("Settings", ui, false);
		Settings_Screen settings = script.settings_screen.AddComponent<Settings_Screen>();
		settings.Left_Ok = Make("LeftOk", script.settings_screen);
		settings.Right_ok = Make("RightOk", script.settings_screen, false);
		// The settings screen and Uiscripting share these buttons: On_ and Onbtn are one object,
		// as are Off_ and offbtn. SoundOn starts hidden and SoundOff shown.
		settings.On_ = script.Onbtn = Make("SoundOn", script.settings_screen, false);
		settings.Off_ = script.offbtn = Make("SoundOff", script.settings_screen);

		// The popups PopManager opens.
		pop.Offer50Popup = Make("Offer50Popup", ui, false);
		pop.CheckInternetPopup = Make("CheckInternetPopup", ui, false);
		player.NointernetPopup = Make("NoInternetPopup", ui, false);
		pop.UnlockSnakesPopup = Make("UnlockSnakesPopup", ui, false);
		Buttons_Unlock unlock = pop.UnlockSnakesPopup.AddComponent<Buttons_Unlock>();
		unlock.Back_btns = Many("Back", pop.UnlockSnakesPopup, 3);
		unlock.Unlock_btn = Many("Unlock", pop.UnlockSnakesPopup, 3);
		unlock.Presence_Of_Coins = Label("CoinsLabel", pop.UnlockSnakesPopup);
		pop.WatchVideoBar = Make("WatchVideoBar", ui, false);
		pop.WatchVideoBar.AddComponent<unityadsdisplay3>();
		GameObject fill = Make("VideoFill", pop.WatchVideoBar);
		// WatchVideoScript gets the UISprite on the VideoFill child, not one on the bar itself.
		pop.WatchVideoBar.AddComponent<WatchVideoScript>().watchvideo = fill.AddComponent<UISprite>();

		// The skin changer, with the snake it shows and the price panels of skins 1 to 8.
		GameObject skins = Make("SkinChanger", openFirst);
		ChangeMatScript changer = skins.AddComponent<ChangeMatScript>();
		changer.SnakeSkin = new Material { name = "SnakeSkin" };
		// A second snake with two pieces, built under SkinChanger, so its snakePieces holds 3
		// entries.
		changer.Snake_Purchase = MakeSnake("Snake_Purchase", skins, 2).gameObject;
		changer.ParticleInst = Make("SkinParticle", skins);
		changer.ParticleInst.AddComponent<ParticleSystemRenderer>().material = new Material();
		changer.ParticleInst.AddComponent<RFX4_LocalSpaceFix>();
		changer.NextBtn = Make("Next", script.snake_selectionui);
		changer.PriviousBtn = Make("Previous", script.snake_selectionui);
		changer.selectBtn = Make("Select", script.snake_selectionui);
		changer.Amount = new GameObject[8];
		// Panel i is named from prices[i]: Amount[0] is Price200 and Amount[7] is Price2500. The
		// loop reads 8 entries from both arrays.
		int[] prices = { 200, 500, 750, 1000, 1250, 1500, 2000, 2500 };
		for (int i = 0; i < 8; i++)
			changer.Amount[i] = Make("Price" + prices[i], script.snake_selectionui);
		// Both start inactive under SkinChanger.
		script.snakeselectionStuff = new[] { Make("SkinStage", skins, false), Make("SkinLight", skins, false) };

		crack.Tittle = title;
		crack.population = Make("Population", openFirst);
		crack.mainmenucam = menuCam;
		crack.uiconroller = ui;
		crack.changesnakemat = skins;
		crack.foodmanger = Make("FoodManager", openFirst);

		// Hold is the last root made, so its Awake and OnEnable come after those of every other
		// root.
		Make("Hold", null).AddComponent<Hold_ThisGob>().Next_gob = openFirst;
	}

	/// <summary>
	/// A game-over panel with its size, kills and coins labels.
	/// </summary>
	static GameObject Rewards(string name, GameObject parent, Snake player, bool fail)
	{
		// The panel starts hidden. Its labels are named from it, so LevelFail gets LevelFailSize,
		// LevelFailKills and LevelFailCoins.
		GameObject panel = Make(name, parent, false);
		SizekillsCoinsScript rewards = panel.AddComponent<SizekillsCoinsScript>();
		rewards.PlayerSnake = player.gameObject;
		rewards.ItsLevelFail = fail;
		rewards.Size = Label(name + "Size", panel);
		rewards.Kills = Label(name + "Kills", panel);
		rewards.Coins = Label(name + "Coins", panel);
		return panel;
	}
}
