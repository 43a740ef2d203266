/*
 * Drives the end-of-level pages through whole scenes: each test loads a level, builds the page
 * object by hand with its camera, animator and named buttons, advances Host and clicks through the
 * camera. Checks then read saved PlayerPrefs, the Play Games request log, the ads shown and the
 * scenes loaded. Scene, Page, Complete and Continue build the fixtures, and Page fills the
 * thisCamera and anim fields by reflection, so one helper serves every page type here.
 * Host.LoadedLevels grows through a test, so the load made by Scene is entry 0 and later loads
 * follow in order.
 */
using GooglePlayGames;
using UnityEngine;
using Xunit;

/// The level-complete screen, the level-failed popup and the continue offer.
public class AfterLevelTests : Play
{
	/// <summary>
	/// Runs one frame after the load before looking up the camera; the load becomes the first entry
	/// of Host.LoadedLevels, which is why later asserts read index 1 for the page's own load.
	/// </summary>
	static Camera Scene(string level)
	{
		Application.LoadLevel(level);
		Host.Frame();
		return MainCamera();
	}

	/// <summary>
	/// T must declare a public thisCamera field, or GetField returns null and SetValue throws; anim
	/// is optional and gets a fresh Animator only where T declares it. Buttons go in a row at y -3,
	/// 1.5 apart from x -3, so four names land at -3, -1.5, 0 and 1.5.
	/// </summary>
	static T Page<T>(Camera cam, params string[] buttons) where T : MonoBehaviour, new()
	{
		T page = Add<T>(typeof(T).Name);
		typeof(T).GetField("thisCamera").SetValue(page, cam);
		System.Reflection.FieldInfo anim = typeof(T).GetField("anim");
		if (anim != null) anim.SetValue(page, page.gameObject.AddComponent<Animator>());
		for (int i = 0; i < buttons.Length; i++) Button(buttons[i], page.transform, -3f + 1.5f * i, -3f);
		return page;
	}

	/// <summary>
	/// The score label starts as "Score" and is later expected to read "Score 1350"; all three
	/// stars start hidden, so a later check shows which ones the page turned on.
	/// </summary>
	static LevelCompleted Complete(Camera cam)
	{
		LevelCompleted done = Page<LevelCompleted>(cam, "Replay", "Play-but", "Home", "facebookShare");
		done.scoreText = Add<TextMesh>("score", done.transform);
		done.scoreText.text = "Score";
		done.rewardText = Add<TextMesh>("reward", done.transform);
		done.star1 = Obj("s1", done.transform);
		done.star2 = Obj("s2", done.transform);
		done.star3 = Obj("s3", done.transform);
		foreach (GameObject s in new[] { done.star1, done.star2, done.star3 }) s.SetActive(false);
		return done;
	}

	[Fact]
	public void LevelCompleteSavesUnlocksShowsStarsAndReportsTheScore()
	{
		Camera cam = Scene("Level4");
		// Saved state before the page opens: level 4, 1000 points, 10 gold bars and two stars
		// already recorded for level 4.
		PlayerPrefs.SetInt("Level", 4);
		PlayerPrefs.SetInt("Score", 1000);
		PlayerPrefs.SetInt("RewardPoint", 1);
		PlayerPrefs.SetInt("GoldBar", 10);
		PlayerPrefs.SetInt("Level4Stars", 2);
		PlayerPrefs.SetInt("Matched3", 1);
		LevelCompleted.rateCount = 0;
		GameObject caller = Obj("JalvaTecAdCaller");
		caller.AddComponent<JalvaTecGameService>();
		caller.AddComponent<JalvaTecAdCaller>();
		Add<PLayerInfo>("PlayerInfo").Score = 350;
		Host.Frame();
		caller.GetComponent<JalvaTecAdCaller>().Call7seasGPSService("SignIn");
		LevelCompleted done = Complete(cam);
		Host.Frame();
		// After one frame, Level has moved on to 5 and the 350 on PlayerInfo is added to the saved
		// 1000, giving 1350. GoldBar has gone from 10 to 11, level 5 is unlocked and exactly one
		// leaderboard score has been sent.
		Assert.Equal(5, PlayerPrefs.GetInt("Level"));
		Assert.Equal(1350, PlayerPrefs.GetInt("Score"));
		Assert.Equal("Score 1350", done.scoreText.text);
		Assert.Equal(11, PlayerPrefs.GetInt("GoldBar"));
		Assert.Equal("false", PlayerPrefs.GetString("IsLevel5Lock"));
		Assert.Equal(new[] { "score 1350 YOUR_LEADERBOARD_ID" }, PlayGamesPlatform.Instance.Requests);
		// The achievement progress goes out as the second request after the 0.3 s wait. By a
		// further 1.5 s the stars are set, and with two stars saved star2 is lit and star3 is not.
		Host.Run(0.3f);
		Assert.Equal("progress YOUR_ACHIEVEMENT_ID_2", PlayGamesPlatform.Instance.Requests[1]);
		Host.Run(1.5f);
		Assert.True(done.star2.activeSelf);
		Assert.False(done.star3.activeSelf);

		// Replay is pressed twice, yet the animator index is 1 and Level is back at 4; a second
		// later Level4 is loaded as entry 1, after the load made by Scene.
		Click(cam, GameObject.Find("Replay"));
		Click(cam, GameObject.Find("Replay"));
		Assert.Equal(4, PlayerPrefs.GetInt("Level"));
		Assert.Equal(1, done.anim.GetInteger("Index"));
		Host.Run(1f);
		Assert.Equal("Level4", Host.LoadedLevels[1]);
	}

	[Fact]
	public void PlayShowsDueAchievementsTheRatePageOnceAndTheGameWin()
	{
		Camera cam = Scene("Level200");
		PlayerPrefs.SetInt("Level", 200);
		// With rateCount at 4 and level 200, the first Play press opens both the GameWin and the
		// RatePage clones; the second press must not add another rate page.
		LevelCompleted.rateCount = 4;
		Add<PLayerInfo>("PlayerInfo");
		Complete(cam);
		Host.Frame();
		Click(cam, GameObject.Find("Play-but"));
		Assert.NotNull(GameObject.Find("GameWin(Clone)"));
		Assert.NotNull(GameObject.Find("RatePage(Clone)"));
		Click(cam, GameObject.Find("Play-but"));
		Assert.Single(Object.FindObjectsOfType<Transform>(), t => t.name == "RatePage(Clone)");
		// A second later LevelSelection is the load after Level200, and GameWin is still there
		// once.
		Host.Run(1f);
		Assert.Equal("LevelSelection", Host.LoadedLevels[1]);
		Assert.Single(Object.FindObjectsOfType<Transform>(), t => t.name == "GameWin(Clone)");

		// At level 8, two Play presses give one AchPage5 clone and save Ach5 as 1.
		cam = Scene("Level8");
		PlayerPrefs.SetInt("Level", 8);
		Add<PLayerInfo>("PlayerInfo");
		Complete(cam);
		Host.Frame();
		Click(cam, GameObject.Find("Play-but"));
		Click(cam, GameObject.Find("Play-but"));
		Assert.Single(Object.FindObjectsOfType<Transform>(), t => t.name == "AchPage5(Clone)");
		Assert.Equal(1, PlayerPrefs.GetInt("Ach5"));
		Host.Run(1f);

		cam = Scene("Level1");
		Add<PLayerInfo>("PlayerInfo");
		Complete(cam);
		Host.Frame();
		Click(cam, GameObject.Find("Home"));
		Host.Run(1f);
		// Count - 1 reads the latest load, because each Scene call in this test adds an entry.
		Assert.Equal("Menu", Host.LoadedLevels[Host.LoadedLevels.Count - 1]);
	}

	[Fact]
	public void LevelFailedSpendsAHeartShowsItsAdAndLeaves()
	{
		Camera cam = Scene("Level3");
		// Opening the page with 5 hearts spends one, leaving 4, and fills NextTimer. The levelfail
		// ad is not shown at 2.05 s but is by 2.6 s.
		PlayerPrefs.SetInt("HeartBar", 5);
		JAdController ads = Add<JAdController>("Ads");
		LevelFailed failed = Page<LevelFailed>(cam, "Close-But", "Play-but", "Home");
		Host.Frame();
		Assert.Equal(4, PlayerPrefs.GetInt("HeartBar"));
		Assert.NotEqual("", PlayerPrefs.GetString("NextTimer"));
		Host.Run(2.05f);
		Assert.Empty(ads.Shown);
		Host.Run(0.55f);
		Assert.Equal(new[] { "levelfail" }, ads.Shown);

		Click(cam, GameObject.Find("Play-but"));
		Assert.Equal(1, failed.anim.GetInteger("Index"));
		Host.Run(1f);
		Assert.Equal("Level3", Host.LoadedLevels[1]);

		// A second page opens with 4 hearts and NextTimer cleared: one more heart is spent,
		// leaving 3, yet NextTimer stays empty this time.
		PlayerPrefs.SetString("NextTimer", "");
		cam = MainCamera();
		Page<LevelFailed>(cam, "Close-But", "Play-but", "Home");
		Host.Frame();
		Assert.Equal(3, PlayerPrefs.GetInt("HeartBar"));
		Assert.Equal("", PlayerPrefs.GetString("NextTimer"));
		Click(cam, GameObject.Find("Close-But"));
		// Close-But loads LevelSelection with no wait, as the third load; Home below needs one
		// second and loads Menu fourth.
		Assert.Equal("LevelSelection", Host.LoadedLevels[2]);

		cam = MainCamera();
		Page<LevelFailed>(cam, "Close-But", "Play-but", "Home");
		Host.Frame();
		Click(cam, GameObject.Find("Home"));
		Host.Run(1f);
		Assert.Equal("Menu", Host.LoadedLevels[3]);
	}

	static ContinuosGame Continue(Camera cam)
	{
		// Five buttons at x -3 to 3 in steps of 1.5.
		return Page<ContinuosGame>(cam, "PLAY-FOR-20-NEW", "Resume", "yes", "No", "INVITE");
	}

	[Fact]
	public void ContinueSpendsTwentyBarsForMoreMovesOrTime()
	{
		Camera cam = MainCamera();
		Add<Timer>("Timer");
		SeasManager seas = Add<SeasManager>("SeasManager");
		// SeasManager is disabled, so it gets no updates of its own; the test needs only its moves
		// label, whose single TextMesh should show the new move count.
		seas.enabled = false;
		seas.movesText = Add<TextWithDepth>("moves");
		seas.movesText.totalText = new[] { seas.movesText.gameObject.AddComponent<TextMesh>() };
		SeasStaticManagar.isMovesRequire = true;
		SeasStaticManagar.moves = 0;
		PlayerPrefs.SetInt("GoldBar", 10);
		ContinuosGame offer = Continue(cam);
		// The gold bar panel appears between 1.2 s and 1.3 s after the offer opens.
		Host.Run(1.2f);
		Assert.Null(GameObject.Find("GoldBarPanel(Clone)"));
		Host.Run(0.1f);
		Assert.NotNull(GameObject.Find("GoldBarPanel(Clone)"));

		// With 10 bars the buy press spends nothing, and the offer still converts to true because
		// it is not destroyed. With 35 bars, 20 are spent, leaving 15, and moves go from 0 to 45
		// with "45" on the label. The offer and the panel are then gone within 0.25 s.
		Click(cam, GameObject.Find("PLAY-FOR-20-NEW"));
		Host.Run(0.3f);
		Assert.Equal(10, PlayerPrefs.GetInt("GoldBar"));
		Assert.True(offer);
		PlayerPrefs.SetInt("GoldBar", 35);
		Click(cam, GameObject.Find("PLAY-FOR-20-NEW"));
		Assert.Equal(15, PlayerPrefs.GetInt("GoldBar"));
		Assert.Equal(45, SeasStaticManagar.moves);
		Assert.Equal("45", seas.movesText.totalText[0].text);
		Host.Run(0.25f);
		Assert.False(offer);
		Assert.Null(GameObject.Find("GoldBarPanel(Clone)"));

		// In time mode the byFacebook path leaves the 15 bars alone, clears MyTimer.isCalled and
		// sets startNow.
		SeasStaticManagar.isMovesRequire = false;
		MyTimer timer = Add<MyTimer>("Timer");
		timer.isCalled = true;
		offer = Continue(cam);
		Host.Frame();
		offer.byFacebook();
		Assert.Equal(15, PlayerPrefs.GetInt("GoldBar"));
		Assert.False(timer.isCalled);
		Assert.True(timer.startNow);
	}

	[Fact]
	public void ContinueResumeOpensOneFailurePageAndYesOrNoLeave()
	{
		Camera cam = MainCamera();
		Add<Timer>("Timer");
		ContinuosGame offer = Continue(cam);
		Host.Frame();
		// Two Resume presses give a single LevelFailed clone and animator index 1; No then
		// destroys the offer within 0.25 s.
		Click(cam, GameObject.Find("Resume"));
		Click(cam, GameObject.Find("Resume"));
		Assert.Equal(1, offer.anim.GetInteger("Index"));
		Assert.Single(Object.FindObjectsOfType<Transform>(), t => t.name == "LevelFailed(Clone)");
		Click(cam, GameObject.Find("No"));
		Host.Run(0.25f);
		Assert.False(offer);

		Continue(cam);
		Host.Frame();
		// timeScale is forced to 0 first, so the check shows that yes sets it back to 1 at once.
		// LevelSelection, the only load in this test, follows a second later.
		Time.timeScale = 0f;
		Click(cam, GameObject.Find("yes"));
		Assert.Equal(1f, Time.timeScale);
		Host.Run(1f);
		Assert.Equal(new[] { "LevelSelection" }, Host.LoadedLevels);
	}
}
