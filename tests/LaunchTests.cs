/*
 * Checks the startup path. The splash scene clears three flags, counts launches and hands over to
 * the main menu. The menu then either plays the egg intro on a first load or opens straight on the
 * menu on a return, and the tests also cover its title, interstitial, restart and animation
 * timings. Each test drives the engine by single frames or by seconds of game time, and reads
 * object activity, components and PlayerPrefs through the Game helpers.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LaunchTests : Game
{
	[Fact]
	public void Launch_ResetsTheFlagsCountsLaunchesAndLoadsTheMenuAfter12s()
	{
		// All three flags start at 1 so that the sum below is nonzero if the splash leaves any of
		// them set.
		PlayerPrefs.SetInt("Load", 1);
		PlayerPrefs.SetInt("SharkLevelPopup", 1);
		PlayerPrefs.SetInt("RatePopup", 1);
		Application.LoadLevel(Scenes.Splash);
		Engine.Frame();
		Assert.Equal(0, Pref("Load") + Pref("SharkLevelPopup") + Pref("RatePopup"));
		Assert.Equal(1, Pref("SceneLoadCount"));
		// The 11.9 and 0.2 second steps bracket the 12 second hand-over: the menu's GameStart
		// object must be absent before it and present after it.
		Engine.Run(11.9f);
		Assert.Null(Obj("GameStart"));
		Engine.Run(0.2f);
		Assert.NotNull(Obj("GameStart"));

		// The stored launch count survives Engine.Reset, so a second splash load raises it from 1
		// to 2.
		Engine.Reset();
		Application.LoadLevel(Scenes.Splash);
		Engine.Frame();
		Assert.Equal(2, Pref("SceneLoadCount"));
	}

	[Fact]
	public void FirstLoad_ShowsTheBannerThenOpensOnTheEggAfter6s()
	{
		// No Load flag is set, so this is a first load: its first frame shows the banner and
		// stores Load as 1.
		Application.LoadLevel(Scenes.MainMenu);
		Engine.Frame();
		Assert.Contains("AdMob: banner shown", Out);
		Assert.Equal(1, Pref("Load"));
		Assert.False(On("OpenFirstGob"));
		// After six seconds, the egg camera rather than the main menu camera is on the opening
		// screen.
		Engine.Run(6);
		Assert.True(On("OpenFirstGob") && On("EggCamera") && On("Offer50Popup"));
		Assert.False(On("Loading") || On("MainMenuCamera"));
	}

	[Fact]
	public void Return_OpensOnTheMenuAtOnce()
	{
		// Menu stores Load 1 before loading, so the banner seen on a first load must not appear.
		Menu();
		Assert.DoesNotContain("banner", Out);
		Assert.True(On("OpenFirstGob") && On("MainMenuCamera") && On("Offer50Popup"));
		Assert.False(On("Loading") || On("EggCamera"));
	}

	[Fact]
	public void Egg_CracksFrameByFrameThenSwitchesToTheMenu()
	{
		Application.LoadLevel(Scenes.MainMenu);
		Engine.Frame();
		// Run(6) reaches the egg stage. The later steps trace the crack: texture 0 at 1.05 s, 3 at
		// 2.55 s and 6 at 4.05 s into the egg.
		Engine.Run(6);
		EggCrack_script egg = Get<EggCrack_script>("Egg");
		Engine.Run(1.05f);
		Assert.Same(egg.Eggs_all[0], egg.EggMat.mainTexture);
		Assert.True(Get<AudioSource>("Egg").isPlaying);
		Assert.False(Get<Animator>("Egg").enabled);
		Engine.Run(1.5f);
		Assert.Same(egg.Eggs_all[3], egg.EggMat.mainTexture);
		Engine.Run(1.5f);
		Assert.Same(egg.Eggs_all[6], egg.EggMat.mainTexture);
		Assert.False(On("SnakeAnim"));
		// The snake and the animator come back between 4.05 and 4.55 s. The sound is on at 5.75 s
		// and off by 5.95 s.
		Engine.Run(0.5f);
		Assert.True(On("SnakeAnim") && Get<Animator>("Egg").enabled);
		Engine.Run(1.2f);
		Assert.True(Get<AudioSource>("Egg").enabled);
		Engine.Run(0.2f);
		Assert.False(Get<AudioSource>("Egg").enabled);
		// The switch to the menu camera lands between 12.45 and 12.55 s into the egg.
		Engine.Run(6.5f);
		Assert.True(On("EggCamera"));
		Engine.Run(0.1f);
		Assert.False(On("EggCamera"));
		Assert.True(On("MainMenuCamera") && On("Title") && On("UI Root") && On("SkinChanger") && On("Population") && On("FoodManager"));
	}

	[Fact]
	public void MenuTitle_ShowsThe3DTitleThenEnablesTheButtons()
	{
		Menu();
		Assert.False(Get<UIButton>("Online").enabled || Get<UIButton>("Multiplayer").enabled);
		Assert.True(On("TitleEffect"));
		Assert.False(On("Title3D"));
		Assert.Same(Ui.Plane_MatDefault, Get<MeshRenderer>("Plane").material);
		// Title3D appears between 1.6 and 1.7 s. By 2.5 s TitleEffect is gone and both buttons are
		// enabled.
		Engine.Run(1.6f);
		Assert.False(On("Title3D"));
		Engine.Run(0.1f);
		Assert.True(On("Title3D") && On("TitleEffect"));
		Engine.Run(0.8f);
		Assert.False(On("TitleEffect"));
		Assert.True(Get<UIButton>("Online").enabled && Get<UIButton>("Multiplayer").enabled);
		ManageMainmenu.Managemainmenu_ref.Typename();
		Assert.Equal(1, Pref("Type"));
	}

	[Fact]
	public void Cancelinvo_StopsTheTitleAndLeavesTheButtonsOff()
	{
		Menu();
		// Three seconds is past every step of the title sequence, yet afterwards the title objects
		// are off and the buttons stay disabled.
		ManageMainmenu.Managemainmenu_ref.Cancelinvo();
		Engine.Run(3);
		Assert.False(On("TitleEffect") || On("Title3D") || Get<UIButton>("Online").enabled);
	}

	[Fact]
	public void Interstitial_Adds1000CollectedCoinsAndShowsTheAd()
	{
		Menu();
		// Each test starts from an empty prefs file, so the 1000 coins come from this single menu
		// load.
		Assert.Equal(1000, Pref("collectedcoins"));
		Assert.Contains("Unity Ads: default ad shown", Out);
	}

	[Fact]
	public void Restart_2sAfterTheLoaderShows_ReloadsTheMenuOpenOnTheMenu()
	{
		Menu();
		GameObject before = Obj("OpenFirstGob");
		// The reload lands between 1.9 and 2.1 s and is detected by OpenFirstGob being a different
		// object from the one before.
		Ui.LevelFail.SetActive(true);
		Engine.Run(1.9f);
		Assert.Same(before, Obj("OpenFirstGob"));
		Engine.Run(0.2f);
		Assert.NotSame(before, Obj("OpenFirstGob"));
		Assert.True(On("OpenFirstGob") && On("MainMenuCamera"));
		Assert.False(On("EggCamera"));
	}

	[Fact]
	public void SpriteAnimations_StepEveryHalfSecondAndWrap()
	{
		Menu();
		// PlayButton cycles from 21 to 213 and wraps. At 0.55 s it shows the second name, at 6.05
		// s the thirteenth, and 0.5 s later the first again, so each step takes half a second.
		UISprite button = Get<UISprite>("PlayButton");
		Assert.Equal("21", button.spriteName);
		Engine.Run(0.55f);
		Assert.Equal("22", button.spriteName);
		Engine.Run(5.5f);
		Assert.Equal("213", button.spriteName);
		Engine.Run(0.5f);
		Assert.Equal("21", button.spriteName);

		// The snake animation is stepped once its camera and object are on. After 6.55 s it has
		// taken 13 steps to name 14, and one more step wraps it to 1.
		Obj("EggCamera").SetActive(true);
		Obj("SnakeAnim").SetActive(true);
		UISprite snake = Get<UISprite>("SnakeAnim");
		Assert.Equal("1", snake.spriteName);
		Engine.Run(6.55f);
		Assert.Equal("14", snake.spriteName);
		Engine.Run(0.5f);
		Assert.Equal("1", snake.spriteName);
	}

	[Fact]
	public void FrameAnimations_SpinFillAndRefill()
	{
		Menu();
		Obj("Loading").SetActive(true);
		Ui.WatchaVideo.SetActive(true);
		Ui.Loadingtime.SetActive(true);
		// After ten frames, the spinner must be at 6 degrees and the loader fill at 0.02. Ten more
		// seconds bring the fill to 1, within float slack, and raise the boost bar by 0.5.
		for (int i = 0; i < 10; i++)
			Engine.Frame();
		Assert.Equal(6, Get<Transform>("Spinner").eulerAngles.z, 3);
		Assert.Equal(0.02f, Get<UISprite>("Loadingtime").fillAmount, 4);
		float boost = Get<Image>("GoFast").fillAmount;
		Engine.Run(10);
		Assert.InRange(Get<UISprite>("Loadingtime").fillAmount, 1, 1.002f);
		Assert.Equal(0.5f, Get<Image>("GoFast").fillAmount - boost, 3);
		Assert.Equal(Matrix4x4.identity, Get<ParticleSystemRenderer>("SkinParticle").material.GetMatrix("_InverseTransformMatrix"));
	}
}
