/*
 * These tests cover buying lives and boosters with gold bars, the timed life refill and the
 * free-lives pages. Prices, bar balances and life counts live in player prefs, which each test
 * sets before the first frame and reads back after every click. The store tests check that a
 * purchase is refused when bars are short or lives are already at five. The heart tests use stored
 * clock fields to set when the last life was counted, then step time to see refills and the
 * countdown text. Labels builds the text meshes that the stores update after each purchase.
 */
using UnityEngine;
using Xunit;

/// The stores, the lives refill and the free-lives pages.
public class StoreAndLivesTests : Play
{
	static CameraScroller Labels()
	{
		CameraScroller scroller = Add<CameraScroller>("Scroller");
		scroller.goldBarText = Add<TextMesh>("gold");
		scroller.heartText = Add<TextMesh>("hearts");
		return scroller;
	}

	[Fact]
	public void HeartStoreTradesBarsForLivesBelowFive()
	{
		Camera cam = MainCamera();
		CameraScroller labels = Labels();
		HeartStore store = Add<HeartStore>("HeartStore");
		store.thisCamera = cam;
		store.Anim = store.gameObject.AddComponent<Animator>();
		store.addHeart9 = Obj("plus1");
		store.AddHeart35 = Obj("plus5");
		Button("9Button", store.transform, -1f, 0f);
		Button("35Button", store.transform, 1f, 0f);
		Button("Close", store.transform, 0f, 2f);
		PlayerPrefs.SetInt("GoldBar", 20);
		PlayerPrefs.SetInt("HeartBar", 3);
		Host.Frame();
		// The gold label shows the stored 20 after the first frame.
		Assert.Equal("20", labels.goldBarText.text);

		// The "9" button costs 9 bars for one life, so bars go from 20 to 11 and lives from 3 to
		// 4.
		Click(cam, GameObject.Find("9Button"));
		Assert.Equal(11, PlayerPrefs.GetInt("GoldBar"));
		Assert.Equal(4, PlayerPrefs.GetInt("HeartBar"));
		Assert.Equal("4", labels.heartText.text);
		// The 35-bar offer is refused with 11 bars. With 40 bars it leaves 5 and brings lives to
		// 5.
		Click(cam, GameObject.Find("35Button"));
		Assert.Equal(11, PlayerPrefs.GetInt("GoldBar"));
		PlayerPrefs.SetInt("GoldBar", 40);
		Click(cam, GameObject.Find("35Button"));
		Assert.Equal(5, PlayerPrefs.GetInt("GoldBar"));
		Assert.Equal(5, PlayerPrefs.GetInt("HeartBar"));
		PlayerPrefs.SetInt("GoldBar", 40);
		// At five lives, even with 40 bars, the 9-bar purchase is refused.
		Click(cam, GameObject.Find("9Button"));
		Assert.Equal(40, PlayerPrefs.GetInt("GoldBar"));
		Assert.Equal(5, PlayerPrefs.GetInt("HeartBar"));

		// Close sets the animator Index to 1, and the store is destroyed within 0.58 s.
		Click(cam, GameObject.Find("Close"));
		Assert.Equal(1, store.Anim.GetInteger("Index"));
		Host.Run(0.58f);
		Assert.False(store);
	}

	[Fact]
	public void BoosterStoresTradeBarsForABoosterAndMoves()
	{
		Camera cam = MainCamera();
		GoldbarPanel panel = Add<GoldbarPanel>("GoldBarPanel");
		foreach (string f in new[] { "stifTop", "heartStif", "goldbarstif", "heartPlus", "goldBarplus" })
			typeof(GoldbarPanel).GetField(f).SetValue(panel, Add<GUITexture>(f));
		panel.heartText = Add<GUIText>("hearts");
		panel.goldbartext = Add<GUIText>("gold");
		BoosterStore store = Add<BoosterStore>("BoosterStore");
		store.thisCamera = cam;
		store.type = "Rocket";
		store.goldBarToDeduct = 15;
		store.animatedObj = Obj("bar", store.transform);
		Button("Buy-NoW", store.transform, 0f, 0f);
		PlayerPrefs.SetInt("GoldBar", 20);
		Host.Frame();
		Assert.Equal("20", panel.goldbartext.text);
		// The panel sets the heart font size to 57 on its first frame.
		Assert.Equal(57, panel.heartText.fontSize);
		// A 15-bar rocket takes 20 bars down to 5 and gives one booster. A second try with 5 bars
		// changes nothing.
		Click(cam, GameObject.Find("Buy-NoW"));
		Assert.Equal(5, PlayerPrefs.GetInt("GoldBar"));
		Assert.Equal(1, PlayerPrefs.GetInt("NoOfRocketBooster"));
		Assert.Equal("5", panel.goldbartext.text);
		Click(cam, GameObject.Find("Buy-NoW"));
		Assert.Equal(5, PlayerPrefs.GetInt("GoldBar"));
		Assert.Equal(1, PlayerPrefs.GetInt("NoOfRocketBooster"));
		Object.Destroy(store.gameObject);

		SeasManager seas = Add<SeasManager>("SeasManager");
		seas.enabled = false;
		seas.movesText = Add<TextWithDepth>("moves");
		seas.movesText.totalText = new TextMesh[0];
		// A 5-bar moves booster takes 5 bars down to 0 and raises the static moves from 3 to 8.
		// SeasManager is disabled and its text list is empty, so only the static count is checked.
		SeasStaticManagar.moves = 3;
		BoosterStoreM moves = Add<BoosterStoreM>("MovesStore");
		moves.thisCamera = cam;
		moves.type = "Moves";
		moves.goldBarToDeduct = 5;
		moves.animatedObj = Obj("bar", moves.transform);
		Button("Buy-NoW", moves.transform, 0f, 0f);
		Host.Frame();
		Click(cam, GameObject.Find("Buy-NoW"));
		Assert.Equal(0, PlayerPrefs.GetInt("GoldBar"));
		Assert.Equal(1, PlayerPrefs.GetInt("NoOfMovesBooster"));
		Assert.Equal(8, SeasStaticManagar.moves);
	}

	[Fact]
	public void HeartsShowFiveOrRefillOneOnceTheTimeHasPassed()
	{
		PlayerPrefs.SetInt("HeartBar", 5);
		HeartManager full = Add<HeartManager>("Hearts");
		full.gameObject.AddComponent<GUIText>();
		Host.Frame();
		// With five lives, the label simply shows "5".
		Assert.Equal("5", full.timeTExt.text);

		Host.Reset();
		// A 360 s frame runs before the manager exists. The stored minute is the current one, so
		// no refill is due at first.
		Host.Frame(360f);
		PlayerPrefs.SetInt("HeartBar", 3);
		PlayerPrefs.SetInt("Minute", System.DateTime.Now.Minute);
		HeartManager waiting = Add<HeartManager>("Hearts");
		waiting.gameObject.AddComponent<GUIText>();
		Host.Run(0.5f);
		Assert.Equal(3, PlayerPrefs.GetInt("HeartBar"));
		// Each 300 s frame refills one life, 3 → 4 → 5.
		Host.Frame(300f);
		Host.Run(0.2f);
		Assert.Equal(4, PlayerPrefs.GetInt("HeartBar"));
		Host.Frame(300f);
		Host.Run(0.2f);
		Assert.Equal(5, PlayerPrefs.GetInt("HeartBar"));

		Host.Reset();
		PlayerPrefs.SetInt("HeartBar", 3);
		// A minute stored 6 minutes ago refills one life at once and sets MinuteToCheck to 5.
		// Minute is re-stored near now, so another second adds nothing more.
		PlayerPrefs.SetInt("Minute", System.DateTime.Now.Minute - 6);
		HeartManager due = Add<HeartManager>("Hearts");
		due.gameObject.AddComponent<GUIText>();
		Host.Run(0.2f);
		Assert.Equal(4, PlayerPrefs.GetInt("HeartBar"));
		Assert.Equal(5, PlayerPrefs.GetInt("MinuteToCheck"));
		Assert.True(PlayerPrefs.GetInt("Minute") >= System.DateTime.Now.Minute - 1);
		Host.Run(1f);
		Assert.Equal(4, PlayerPrefs.GetInt("HeartBar"));
	}

	[Fact]
	public void AWaitStoredTwoMinutesAgoAcrossAnHourOrAYearLeavesThree()
	{
		System.DateTime now = System.DateTime.Now;
		// The minute is counted on from the hour before; the year case is 31 December at 23h.
		int[][] waits = { new[] { now.Year, now.Month, now.Day, now.Hour - 1, now.Minute + 58 }, new[] { now.Year - 1, 12, 31, 23, now.Minute - 2 } };
		foreach (int[] wait in waits)
		{
			Host.Reset();
			PlayerPrefs.SetInt("HeartBar", 3);
			string[] parts = { "Year", "Month", "Day", "Hour", "Minute" };
			for (int i = 0; i < parts.Length; i++) PlayerPrefs.SetInt(parts[i], wait[i]);
			HeartManager hearts = Add<HeartManager>("Hearts");
			hearts.gameObject.AddComponent<GUIText>();
			Host.Run(0.5f);
			// Two minutes are counted as elapsed of the five-minute wait, so after the 0.5 s run
			// the countdown reads "02 : 59  ".
			Assert.Equal("02 : 59  ", hearts.timeTExt.text);
		}
	}

	[Fact]
	public void FreeLivesAndGoldBarHelpLeaveWithoutSpendingOrClose()
	{
		Camera cam = MainCamera();
		Add<Timer>("Timer");
		PlayerPrefs.SetInt("HeartBar", 2);
		FreeLives free = Add<FreeLives>("FreeLives");
		free.thisCamera = cam;
		Button("No", free.transform, 1f, 0f);
		Button("yes", free.transform, -1f, 0f);
		Host.Frame();
		// ByFacebook adds one life, 2 → 3. "No" then closes the page within 0.25 s.
		free.ByFacebook();
		Assert.Equal(3, PlayerPrefs.GetInt("HeartBar"));
		Click(cam, GameObject.Find("No"));
		Host.Run(0.25f);
		Assert.False(free);

		GoldBarhelp help = Add<GoldBarhelp>("GoldBarHelp");
		help.thisCamera = cam;
		Button("No", help.transform, 1f, 0f);
		Button("yes", help.transform, -1f, 0f);
		Host.Frame();
		// With the time scale at zero, "yes" still loads LevelSelection within 1 s, and lives stay
		// at 3.
		Time.timeScale = 0f;
		Click(cam, GameObject.Find("yes"));
		Host.Run(1f);
		Assert.Equal(new[] { "LevelSelection" }, Host.LoadedLevels);
		Assert.Equal(3, PlayerPrefs.GetInt("HeartBar"));
	}
}
