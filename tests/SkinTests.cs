/*
 * Checks the skin screen: stepping through nine skins with Next and Previous, the price and unlock
 * state each skin shows, buying with coins, unlocking through counted video views, and rewarded
 * videos that pay coins. OpenSkins opens the screen in mode 2 and waits 2.05 s after each step,
 * since a change lands only after about two seconds. The ad outcome is chosen through
 * Advertisement.nextResult, which Game resets to Finished.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class SkinTests : Game
{
	static ChangeMatScript Skins { get { return ChangeMatScript.ChangeMatScript_Reference; } }

	/// <summary>
	/// The menu with the skin screen open, stepped on by the given number of skins.
	/// </summary>
	static void OpenSkins(int next)
	{
		Menu();
		PlayerPrefs.SetInt("Mode", 2);
		Ui.Snakeselection();
		for (int i = 0; i < next; i++)
		{
			Skins.Next();
			Engine.Run(2.05f);
		}
	}

	[Fact]
	public void Next_PausesTheSnakeThenShowsSkin1WithItsPriceAndVideoBar()
	{
		OpenSkins(0);
		Snake shown = Skins.Snake_Purchase.GetComponent<Snake>();
		// Next first pauses the shown snake and hides the browse buttons. The index moves between
		// 1.9 and 2.05 s; then skin 1 shows its 200 price, its video bar and its texture offset.
		Skins.Next();
		Assert.False(shown.SnakeHead.GetComponent<SnakeHead>().enabled || shown.snakePieces[2].GetComponent<Piece>().enabled);
		Assert.False(On("Next") || On("Previous") || On("Select"));
		Engine.Run(1.9f);
		Assert.Equal(0, Skins.i);
		Engine.Run(0.15f);
		Assert.Equal(1, Skins.i);
		Assert.Equal(1, ChangeMatScript.currentsnake);
		Assert.Equal(new Vector2(0, 0.67f), Skins.SnakeSkin.mainTextureOffset);
		Assert.True(On("Price200") && On("WatchVideoBar") && On("Next") && On("Previous"));
		Assert.False(On("Select"));
		Assert.True(shown.SnakeHead.GetComponent<SnakeHead>().enabled && shown.snakePieces[2].GetComponent<Piece>().enabled);

		// Snak2 at 1 marks skin 2 as owned, so it shows Select instead of its price and video bar.
		PlayerPrefs.SetInt("Snak2", 1);
		Skins.Next();
		Engine.Run(2.05f);
		Assert.True(On("Select"));
		Assert.False(On("Price500") || On("WatchVideoBar"));
	}

	[Fact]
	public void Browsing_ToBothEnds_HidesNextAt8AndPreviousAt0()
	{
		// At index 8 Next is hidden. Eight steps back reach 0, which has no price and is
		// selectable.
		OpenSkins(8);
		Assert.Equal(8, Skins.i);
		Assert.False(On("Next"));
		Assert.True(On("Price2500") && On("Previous"));
		for (int i = 0; i < 8; i++)
		{
			Skins.Previous();
			Engine.Run(2.05f);
		}
		Assert.Equal(0, Skins.i);
		Assert.Equal(0, ChangeMatScript.currentsnake);
		Assert.Equal(new Vector2(5.335f, 5.335f), Skins.SnakeSkin.mainTextureOffset);
		Assert.False(On("Previous") || On("Price200"));
		Assert.True(On("Next") && On("Select"));
	}

	[Theory]
	[InlineData(1, 200)]
	[InlineData(2, 500)]
	[InlineData(3, 750)]
	[InlineData(4, 1000)]
	[InlineData(5, 1250)]
	[InlineData(6, 1500)]
	[InlineData(7, 2000)]
	[InlineData(8, 2500)]
	public void Purchase_OneCoinShortGoesToTheStore_ExactlyThePriceUnlocks(int skin, int price)
	{
		OpenSkins(skin);
		// Each price has its own purchase method named Snake_ plus the price, found by reflection.
		// One coin short prints the store message and leaves coins and lock unchanged; exactly the
		// price unlocks the skin and leaves 0 coins.
		System.Action buy = () => typeof(ChangeMatScript).GetMethod("Snake_" + price).Invoke(Skins, null);
		PlayerPrefs.SetInt("Coins", price - 1);
		buy();
		Assert.Contains("Store: purchase of skins not paid", Out);
		Assert.Equal(0, Pref("Snak" + skin));
		Assert.Equal(price - 1, Pref("Coins"));
		Assert.True(On("Price" + price));
		PlayerPrefs.SetInt("Coins", price);
		buy();
		Assert.Equal(1, Pref("Snak" + skin));
		Assert.Equal(0, Pref("Coins"));
		Assert.False(On("Price" + price) || On("WatchVideoBar"));
		Assert.True(On("Select"));
	}

	[Fact]
	public void WatchVideoBar_SeedsTheCountsAndFillsByCount()
	{
		OpenSkins(1);
		// Opening the screen seeds WatchVideo1 to WatchVideo8 with 3 views. The fill, refreshed on
		// a frame, is 0.33 per watched view: 3 left gives 0, 2 gives 0.33, 1 gives 0.66 and 0
		// gives 1.
		for (int k = 1; k <= 8; k++)
			Assert.Equal(3, Pref("WatchVideo" + k));
		UISprite fill = Get<UISprite>("VideoFill");
		Assert.Equal(0, fill.fillAmount);
		Get<unityadsdisplay3>("WatchVideoBar").freecoins();
		Engine.Frame();
		Assert.Equal(2, Pref("WatchVideo1"));
		Assert.Equal(0.33f, fill.fillAmount);
		PlayerPrefs.SetInt("WatchVideo1", 1);
		Engine.Frame();
		Assert.Equal(0.66f, fill.fillAmount);
		PlayerPrefs.SetInt("WatchVideo1", 0);
		Engine.Frame();
		Assert.Equal(1, fill.fillAmount);
	}

	[Fact]
	public void VideoUnlock_ReachingZeroUnlocksTheShownSkin()
	{
		OpenSkins(8);
		// With one view left for skin 8, one finished video brings the count to 0 and unlocks the
		// skin at once.
		PlayerPrefs.SetInt("WatchVideo8", 1);
		Get<unityadsdisplay3>("WatchVideoBar").freecoins();
		Assert.Equal(0, Pref("WatchVideo8"));
		Assert.Equal(1, Pref("Snak8"));
		Assert.False(On("Price2500") || On("WatchVideoBar"));
		Assert.True(On("Select"));
	}

	[Fact]
	public void VideoUnlock_FailedShowOpensCheckInternet()
	{
		OpenSkins(1);
		// A failed show opens the connection popup and leaves the view count at 3.
		Advertisement.nextResult = ShowResult.Failed;
		Get<unityadsdisplay3>("WatchVideoBar").freecoins();
		Assert.True(On("CheckInternetPopup"));
		Assert.Equal(3, Pref("WatchVideo1"));
	}

	[Fact]
	public void VideoCoins_Add500AtMostOnceIn5s()
	{
		Menu();
		// Video pays 500 within 0.35 s, and a second call inside 5 s pays nothing. After the wait,
		// the first call with a skipped result pays nothing, while the call after it pays 500.
		Ui.Video();
		Engine.Run(0.35f);
		Assert.Equal(500, Pref("Coins"));
		Ui.Video();
		Engine.Run(0.35f);
		Assert.Equal(500, Pref("Coins"));
		Engine.Run(5);
		Advertisement.nextResult = ShowResult.Skipped;
		Ui.Video();
		Engine.Run(0.35f);
		Assert.Equal(500, Pref("Coins"));
		Ui.Video();
		Engine.Run(0.35f);
		Assert.Equal(1000, Pref("Coins"));
	}

	[Fact]
	public void RewardedVideo_StoresWatchvideoByResult()
	{
		// showads stores watchvideo 1 for a finished or skipped show and 0 for a failed one. Only
		// the finished show pays 500.
		Menu();
		unityadsdisplay1 ads = Get<unityadsdisplay1>("Unity");
		ads.loadads();
		ads.showads();
		Assert.Equal(1, Pref("watchvideo"));
		Assert.Equal(500, Pref("Coins"));
		Advertisement.nextResult = ShowResult.Failed;
		ads.showads();
		Assert.Equal(0, Pref("watchvideo"));
		Advertisement.nextResult = ShowResult.Skipped;
		ads.showads();
		Assert.Equal(1, Pref("watchvideo"));
		Assert.Equal(500, Pref("Coins"));
	}
}
