/*
 * Exercises the level selection scene piece by piece: the level page's sliding panel and buttons,
 * the per-level buttons with locks, stars and achievements, the first-visit help pages, the level
 * popup with booster icons, the daily challenge levels and the loading screen. LevelPage, HelpPage
 * and Popup build these objects by hand and place named buttons at fixed points, so Click can hit
 * them through the camera. Tests advance Host by exact amounts to pin each delay between a lower
 * and an upper bound, then read PlayerPrefs, sprite colours and Host.LoadedLevels. Several checks
 * count objects named "...(Clone)" to show that a double press opens a page only once.
 */
using GooglePlayGames;
using UnityEngine;
using Xunit;

/// The level page, level buttons, first-visit help, the level popup, daily challenges and loading.
public class LevelSelectionTests : Play
{
	/// <summary>
	/// The page starts at x 0.19, the closed position the settings test returns to. Only the daily
	/// challenge and achievement icons get a SpriteRenderer, because their tint is what the tab
	/// test reads. The about, settings and shared achievement panels start hidden, while the daily
	/// and achievement content stay active until the page switches them.
	/// </summary>
	static LPageHandler LevelPage(Camera cam)
	{
		LPageHandler page = Add<LPageHandler>("LevelPage");
		page.transform.position = new Vector3(0.19f, 0f, 0f);
		page.thisCamera = cam;
		page.anim = page.gameObject.AddComponent<Animator>();
		page.aboutObj = Obj("aboutContent");
		page.settingObj = Obj("settingContent");
		page.achAndDailyC = Obj("achContent");
		page.dailyCObj = Obj("dailyContent");
		page.achOBj = Obj("achievementContent");
		page.dailyCBtn = Button("Daily-Challenge-icon", null, -4f, -4f);
		page.dailyCBtn.AddComponent<SpriteRenderer>();
		page.achBtn = Button("Achievement", null, -3f, -4f);
		page.achBtn.AddComponent<SpriteRenderer>();
		page.aboutObj.SetActive(false);
		page.achAndDailyC.SetActive(false);
		page.settingObj.SetActive(false);
		string[] names = { "setting", "about", "Back", "Home", "Close-But", "Play-but", "leadboard", "achievement", "moreGame" };
		// Nine buttons along y 4 at x -4 to 4, one unit apart; the two icons sit at y -4, so no
		// buttons overlap.
		for (int i = 0; i < names.Length; i++) Button(names[i], null, -4f + i, 4f);
		return page;
	}

	[Fact]
	public void LevelPageOpensSwitchesAndClosesThePanel()
	{
		Camera cam = MainCamera();
		LPageHandler page = LevelPage(cam);
		Host.Frame();
		// Opening settings slides the page 3.78 to the left, from 0.19 to -3.59, within 1.2 s; a
		// second press on the same button brings it back.
		Click(cam, GameObject.Find("setting"));
		Host.Run(1.2f);
		Assert.Equal(-3.59f, page.transform.position.x, 3);
		Assert.True(page.settingObj.activeSelf);
		Assert.False(page.aboutObj.activeSelf);
		Click(cam, GameObject.Find("setting"));
		Host.Run(1.2f);
		Assert.Equal(0.19f, page.transform.position.x, 3);

		// About swaps the content, showing about and hiding settings; Back then closes the panel.
		Click(cam, GameObject.Find("about"));
		Host.Run(1.2f);
		Assert.True(page.aboutObj.activeSelf);
		Assert.False(page.settingObj.activeSelf);
		Assert.True(page.IsPanelOpen());
		Click(cam, GameObject.Find("Back"));
		Host.Run(1.2f);
		Assert.False(page.IsPanelOpen());

		// The achievement tab shows its content, hides the daily content and dims the daily icon
		// to red 0.75; pressing the daily icon shows the daily content and returns the red to 1.
		Click(cam, GameObject.Find("Achievement"));
		Assert.True(page.achOBj.activeSelf);
		Assert.False(page.dailyCObj.activeSelf);
		Assert.Equal(0.75f, page.dailyCBtn.GetComponent<SpriteRenderer>().color.r, 3);
		Click(cam, GameObject.Find("Daily-Challenge-icon"));
		Assert.True(page.dailyCObj.activeSelf);
		Assert.Equal(1f, page.dailyCBtn.GetComponent<SpriteRenderer>().color.r, 3);
	}

	[Theory]
	[InlineData("Home", "Menu")]
	[InlineData("Close-But", "LevelSelection")]
	[InlineData("Play-but", "Level7")]
	public void LevelPageButtonsLoadTheirSceneOneSecondLater(string button, string scene)
	{
		// Level7 is loaded first, so it is entry 0 and the button's scene is entry 1; Play-but
		// loads Level7 again. With Sound OFF no click clip plays. Each button sets animator index
		// 1, and its scene is not loaded at 0.9 s but is at 1 s.
		Application.LoadLevel("Level7");
		Host.Frame();
		PlayerPrefs.SetString("Sound", "OFF");
		Camera cam = MainCamera();
		LPageHandler page = LevelPage(cam);
		Host.Frame();
		Click(cam, GameObject.Find(button));
		Assert.Equal(0, Host.ClipsPlayed);
		Assert.Equal(1, page.anim.GetInteger("Index"));
		Host.Run(0.9f);
		Assert.Single(Host.LoadedLevels);
		Host.Run(0.1f);
		Assert.Equal(scene, Host.LoadedLevels[1]);
	}

	[Fact]
	public void LevelPageReachesTheServicesAndIgnoresPressesUnderPopups()
	{
		Camera cam = MainCamera();
		GameObject caller = Obj("JalvaTecAdCaller");
		caller.AddComponent<JalvaTecGameService>();
		JAdController ads = caller.AddComponent<JAdController>();
		LPageHandler page = LevelPage(cam);
		Host.Frame();
		// The first leaderboard press only signs in and sends no request; once signed in, the
		// leaderboard and achievement presses each send one.
		Click(cam, GameObject.Find("leadboard"));
		Assert.True(PlayGamesPlatform.Instance.authenticated);
		Assert.Empty(PlayGamesPlatform.Instance.Requests);
		Click(cam, GameObject.Find("leadboard"));
		Click(cam, GameObject.Find("achievement"));
		Assert.Equal(new[] { "leaderboard YOUR_LEADERBOARD_ID", "achievements" }, PlayGamesPlatform.Instance.Requests);
		// The more-games ad shows 0.25 s after the press, not at once.
		Click(cam, GameObject.Find("moreGame"));
		Assert.Empty(ads.Shown);
		Host.Run(0.25f);
		Assert.Equal(new[] { "moregame" }, ads.Shown);

		// A plain object named as the popup clone, and later one named as the store page clone, is
		// enough to keep the settings press from opening the panel.
		GameObject popup = Obj("LevelPopUp(Clone)");
		Click(cam, GameObject.Find("setting"));
		Host.Run(1.2f);
		Assert.False(page.IsPanelOpen());
		Object.Destroy(popup);
		Obj("StorePage(Clone)");
		Click(cam, GameObject.Find("setting"));
		Host.Run(1.2f);
		Assert.False(page.IsPanelOpen());
	}

	[Fact]
	public void LevelButtonsShowLocksStarsAndAchievements()
	{
		Camera cam = MainCamera();
		LevelPage(cam);
		// Buttons 1 and 7 each carry their own SelfCheckLock; after a frame, 7 is reported locked
		// and drawn at alpha 0.35, and pressing it opens no popup.
		GameObject one = Button("1", null, 0f, 0f);
		one.AddComponent<SpriteRenderer>();
		one.AddComponent<SelfCheckLock>();
		GameObject seven = Button("7", null, 2f, 0f);
		SpriteRenderer sprite = seven.AddComponent<SpriteRenderer>();
		seven.AddComponent<SelfCheckLock>();
		StarHandler stars = Add<StarHandler>("Stars", seven.transform);
		stars.star1 = Obj("s1");
		stars.star2 = Obj("s2");
		stars.star3 = Obj("s3");
		foreach (GameObject s in new[] { stars.star1, stars.star2, stars.star3 }) s.SetActive(false);
		// Two stars are saved for level 7, and Matched3 and Booster3Used are set; after the frame,
		// slots 2 and 8 are lit to red 1 and AchPage8 opens, while slot 3 keeps its grey 0.3.
		PlayerPrefs.SetInt("Level7Stars", 2);
		PlayerPrefs.SetInt("Matched3", 1);
		PlayerPrefs.SetInt("Booster3Used", 1);
		SeasAchiementsManager ach = Add<SeasAchiementsManager>("Achievements");
		ach.achievments = new GameObject[11];
		// Slot 0 stays null; only slots 1 to 10 are filled and greyed to 0.3, so a lit slot reads
		// red 1.
		for (int i = 1; i < 11; i++)
		{
			ach.achievments[i] = Obj("ach" + i);
			ach.achievments[i].AddComponent<SpriteRenderer>().color = new Color(0.3f, 0.3f, 0.3f, 1f);
		}
		Host.Frame();
		Assert.Equal(0.35f, sprite.color.a, 3);
		Assert.True(seven.GetComponent<SelfCheckLock>().isLocked);
		Assert.False(one.GetComponent<SelfCheckLock>().isLocked);
		Click(cam, seven);
		Assert.Null(GameObject.Find("LevelPopUp(Clone)"));
		// Pressing 1 twice saves Level 1 and opens a single popup.
		Click(cam, one);
		Click(cam, one);
		Assert.Equal(1, PlayerPrefs.GetInt("Level"));
		Assert.Single(Object.FindObjectsOfType<Transform>(), t => t.name == "LevelPopUp(Clone)");
		Assert.True(stars.star2.activeSelf);
		Assert.False(stars.star3.activeSelf);
		Assert.Equal(1f, ach.achievments[2].GetComponent<SpriteRenderer>().color.r);
		Assert.Equal(1f, ach.achievments[8].GetComponent<SpriteRenderer>().color.r);
		Assert.Equal(0.3f, ach.achievments[3].GetComponent<SpriteRenderer>().color.r);
		Assert.NotNull(GameObject.Find("AchPage8(Clone)"));

		// A second manager over the same slots must not open AchPage8 again.
		Add<SeasAchiementsManager>("Again").achievments = ach.achievments;
		Host.Frame();
		Assert.Single(Object.FindObjectsOfType<Transform>(), t => t.name == "AchPage8(Clone)");
	}

	/// <summary>
	/// T needs public thisCamera and anim fields. The page is registered as an asset under its own
	/// name, so its copies are found as that name plus "(Clone)", each with its own NEXT button.
	/// </summary>
	static T HelpPage<T>(string name, Camera cam) where T : MonoBehaviour, new()
	{
		GameObject page = Obj(name);
		T script = page.AddComponent<T>();
		typeof(T).GetField("thisCamera").SetValue(script, cam);
		typeof(T).GetField("anim").SetValue(script, page.AddComponent<Animator>());
		Button("NEXT", page.transform, 0f, 0f);
		Host.RegisterAsset(name, page);
		return script;
	}

	[Fact]
	public void FirstVisitOpensTheHelpPagesInTurn()
	{
		Camera cam = MainCamera();
		HelpPage<GoldBarHelpPage>("GoldBarHelpPage", cam);
		HelpPage<HeartHelpPage1>("HeartHelpPage", cam);
		Add<LevelSelectionHelpCont>("Help");
		// The gold bar help opens between 0.2 s and 0.3 s. After NEXT the heart page is there by
		// 0.3 s while the gold page is still up, and the gold page is gone by 0.6 s.
		Host.Run(0.2f);
		Assert.Null(GameObject.Find("GoldBarHelpPage(Clone)"));
		Host.Run(0.1f);
		Assert.NotNull(GameObject.Find("GoldBarHelpPage(Clone)"));

		Click(cam, GameObject.Find("NEXT"));
		Host.Run(0.3f);
		Assert.NotNull(GameObject.Find("HeartHelpPage(Clone)"));
		Assert.NotNull(GameObject.Find("GoldBarHelpPage(Clone)"));
		Host.Run(0.3f);
		Assert.Null(GameObject.Find("GoldBarHelpPage(Clone)"));
		Click(cam, GameObject.Find("NEXT"));
		Host.Run(0.25f);
		Assert.Null(GameObject.Find("HeartHelpPage(Clone)"));

		// A second controller opens nothing within a second, so the help runs only on the first
		// visit.
		Add<LevelSelectionHelpCont>("SecondVisit");
		Host.Run(1f);
		Assert.Null(GameObject.Find("GoldBarHelpPage(Clone)"));
	}

	/// <summary>
	/// Six buttons run along y -2 from x -2 to 3. The four booster buttons get a SpriteRenderer
	/// that starts on the lock sprite, so an icon that moves off the lock sprite is one the popup
	/// unlocked. The stars start hidden.
	/// </summary>
	static LevelPopUp Popup(Camera cam)
	{
		LevelPopUp popup = Add<LevelPopUp>("LevelPopUp");
		popup.thisCamera = cam;
		popup.anim = popup.gameObject.AddComponent<Animator>();
		popup.lockSprite = Art("lock");
		popup.spoonSprite = Art("spoon");
		popup.wheelSprite = Art("wheel");
		popup.rocketSprite = Art("rocket");
		popup.colorSprite = Art("color");
		SpriteRenderer[] icons = new SpriteRenderer[4];
		string[] names = { "Spoon", "Wheel", "Rocket", "ColorRen", "PlayBtn", "Close-But" };
		for (int i = 0; i < 6; i++)
		{
			GameObject button = Button(names[i], popup.transform, -2f + i, -2f);
			if (i < 4) (icons[i] = button.AddComponent<SpriteRenderer>()).sprite = popup.lockSprite;
		}
		popup.spoon = icons[0];
		popup.wheel = icons[1];
		popup.rocket = icons[2];
		popup.colorRen = icons[3];
		popup.star1 = Obj("s1", popup.transform);
		popup.star2 = Obj("s2", popup.transform);
		popup.star3 = Obj("s3", popup.transform);
		foreach (GameObject s in new[] { popup.star1, popup.star2, popup.star3 }) s.SetActive(false);
		return popup;
	}

	[Fact]
	public void LevelPopupShowsStarsAndUnlockedBoostersAndStartsTheLevel()
	{
		PlayerPrefs.SetInt("Level1Stars", 3);
		PlayerPrefs.SetString("IsBooster1Unlock", "false");
		Camera cam = MainCamera();
		JAdController ads = Add<JAdController>("Ads");
		// The built popup is registered as the LevelPopUp asset, so pressing level 1 instantiates
		// a copy of it.
		Host.RegisterAsset("LevelPopUp", Popup(cam).gameObject);
		LevelPage(cam);
		Button("1", null, 0f, 0f).AddComponent<SpriteRenderer>().gameObject.AddComponent<SelfCheckLock>();
		Host.Frame();
		Click(cam, GameObject.Find("1"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level"));
		LevelPopUp popup = Object.FindObjectOfType<LevelPopUp>();
		// By 2 s the copy shows three stars, the spoon icon has its own sprite, the rocket keeps
		// the lock and the banner ad is up.
		Host.Run(2f);
		Assert.True(popup.star3.activeSelf);
		Assert.Equal("spoon", popup.spoon.sprite.name);
		Assert.Equal("lock", popup.rocket.sprite.name);
		Assert.True(ads.bannerShown);

		// Spoon pressed twice opens one Booster1Page clone; the locked rocket opens no
		// Booster3Page.
		Click(cam, GameObject.Find("Spoon"));
		Click(cam, GameObject.Find("Spoon"));
		Assert.Single(Object.FindObjectsOfType<Transform>(), t => t.name == "Booster1Page(Clone)");
		Click(cam, GameObject.Find("Rocket"));
		Assert.Null(GameObject.Find("Booster3Page(Clone)"));

		// Play hides the banner at once and loads PlayScene between 0.1 s and 0.15 s.
		Click(cam, GameObject.Find("PlayBtn"));
		Assert.False(ads.bannerShown);
		Host.Run(0.1f);
		Assert.Empty(Host.LoadedLevels);
		Host.Run(0.05f);
		Assert.Equal(new[] { "PlayScene" }, Host.LoadedLevels);
	}

	[Fact]
	public void LevelPopupClosesAndIgnoresPressesUnderAPanel()
	{
		Camera cam = MainCamera();
		LevelPopUp popup = Popup(cam);
		// While a PanelCloseEvent is present, the Play press loads nothing. A frame is run after
		// Destroy so the panel is gone before the next click; Close-But then sets index 1, and the
		// popup is destroyed within 0.55 s.
		Add<PanelCloseEvent>("Panel").thisCamera = cam;
		Host.Frame();
		Click(cam, GameObject.Find("PlayBtn"));
		Host.Run(0.3f);
		Assert.Empty(Host.LoadedLevels);
		Object.Destroy(GameObject.Find("Panel"));
		Host.Frame();
		Click(cam, GameObject.Find("Close-But"));
		Assert.Equal(1, popup.anim.GetInteger("Index"));
		Host.Run(0.55f);
		Assert.False(popup);
	}

	[Fact]
	public void DailyChallengesUnlockTheFirstAndLoadOnlyUnlockedLevels()
	{
		Camera cam = MainCamera();
		DailyChallanges daily = Add<DailyChallanges>("Daily");
		daily.thisCamera = cam;
		// Eleven lock objects; the checks below pair lock 5 with level 125 and lock 6 with level
		// 126.
		daily.levelsLocks = new GameObject[11];
		for (int i = 0; i < 11; i++) daily.levelsLocks[i] = Obj("lock" + i);
		PlayerPrefs.SetString("IsLevel125Lock", "false");
		Button("125", null, 0f, 0f).tag = "LevelBtn";
		Button("126", null, 2f, 0f).tag = "LevelBtn";
		Host.Frame();
		// Only level 125 was saved unlocked, yet after one frame level 121 is saved as "false"
		// too.
		Assert.Equal("false", PlayerPrefs.GetString("IsLevel121Lock"));
		Assert.False(daily.levelsLocks[5].activeSelf);
		Assert.True(daily.levelsLocks[6].activeSelf);

		// Pressing the locked 126 loads nothing within 1.1 s; pressing 125 saves Level 125 and
		// loads PlayScene at 1 s, not at 0.9 s.
		Click(cam, GameObject.Find("126"));
		Host.Run(1.1f);
		Assert.Empty(Host.LoadedLevels);
		Click(cam, GameObject.Find("125"));
		Assert.Equal(125, PlayerPrefs.GetInt("Level"));
		Host.Run(0.9f);
		Assert.Empty(Host.LoadedLevels);
		Host.Run(0.1f);
		Assert.Equal(new[] { "PlayScene" }, Host.LoadedLevels);
	}

	[Fact]
	public void LoadingGrowsTheDotsAndLoadsTheSavedLevel()
	{
		// With level 12 saved and music off, no MenuBgSound clone is made.
		PlayerPrefs.SetInt("Level", 12);
		PlayerPrefs.SetString("Music", "OFF");
		MainCamera();
		LoadingLevel loading = Add<LoadingLevel>("Loading");
		loading.bg = Add<GUITexture>("bg");
		loading.loadingText = Add<GUITexture>("text");
		loading.dotText = Add<GUIText>("dots");
		// The dots read "..." at 0.35 s and are empty again at 0.45 s, and the background inset is
		// 800 wide. Level12 is not loaded at 3.25 s (0.35 + 0.1 + 2.8) but is by 3.5 s.
		Host.Run(0.35f);
		Assert.Null(GameObject.Find("MenuBgSound(Clone)"));
		Assert.Equal("...", loading.dotText.text);
		Host.Run(0.1f);
		Assert.Equal("", loading.dotText.text);
		Assert.Equal(800f, loading.bg.pixelInset.width);
		Host.Run(2.8f);
		Assert.Empty(Host.LoadedLevels);
		Host.Run(0.25f);
		Assert.Equal("Level12", Host.LoadedLevels[0]);
	}
}
