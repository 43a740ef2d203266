/*
 * Drives whole levels through the engine host: each test builds the play scene's objects by hand,
 * stores the level number under the "Level" preference, steps frames or seconds of game time, and
 * asserts on the static goal state, saved preferences and objects spawned by name. Level wires the
 * goal, flow and sound components onto one object, Board and Powers lay out a six-jewel grid with
 * a booster panel, and PauseAssets registers the pause and exit pages. Several tests call
 * Host.Reset between cases, so each case after a reset rebuilds its scene from nothing.
 */
using UnityEngine;
using Xunit;

/// Playing a level, on a play scene built as the scene would hold it.
public class PlayingTests : Play
{
	/// <summary>
	/// Puts a TextMesh on the label's own object as its single totalText entry, which is why
	/// assertions read totalText[0].text.
	/// </summary>
	static TextWithDepth Label(string name, Transform parent = null)
	{
		TextWithDepth text = Add<TextWithDepth>(name, parent);
		text.totalText = new[] { text.gameObject.AddComponent<TextMesh>() };
		return text;
	}

	/// <summary>
	/// Starts the object inactive, so a later activeSelf of true shows the game switched it on.
	/// </summary>
	static GameObject Hidden(string name, Transform parent = null)
	{
		GameObject go = Obj(name, parent);
		go.SetActive(false);
		return go;
	}

	/// The play scene's level object: its goals, its flow, its sounds, the player and the pause.
	static SeasManager Level(int level)
	{
		// The level number is saved before any component is created, so the goal and flow
		// components find it when they start.
		PlayerPrefs.SetInt("Level", level);
		MainCamera();
		GameObject reach = Obj("ReachScoreMsg");
		ReachScoreMsg msg = reach.AddComponent<ReachScoreMsg>();
		msg.panelMsg = Add<GUITexture>("panel", reach.transform);
		msg.GoalText = Add<GUITexture>("goal", reach.transform);
		msg.scoreText = Add<GUIText>("score", reach.transform);
		// Registered under this name, so the game's copy is found as "ReachScoreMsg(Clone)".
		Host.RegisterAsset("ReachScoreMsg", reach);

		Add<PLayerInfo>("PlayerInfo");
		Add<Timer>("Timer");
		GameObject go = Obj("SeasManager");
		SeasManager seas = go.AddComponent<SeasManager>();
		SeasSoundManager sounds = go.AddComponent<SeasSoundManager>();
		// Eleven sources, because the cheer test reads how often soundSorce[10] played.
		sounds.soundSorce = new AudioSource[11];
		for (int i = 0; i < 11; i++) sounds.soundSorce[i] = Add<AudioSource>("sound" + i, go.transform);
		SeasStaticManagar goals = go.AddComponent<SeasStaticManagar>();
		goals.InventoryObjToEnable = new GameObject[201];
		// Every goal panel starts hidden; level 51's test expects InventoryObj to be switched on.
		goals.InventoryObj = Hidden("InventoryObj");
		goals.jellyFramePanel = Hidden("jellyFramePanel");
		goals.textObjJellyFrame = Hidden("textObjJellyFrame");
		goals.MovesPanel = Hidden("MovesPanel");
		goals.ScoreObj = Hidden("ScoreObj");
		GameObject timePanel = Hidden("TimePanel");
		timePanel.AddComponent<MyTimer>().timerText = Label("time", timePanel.transform);
		goals.TimePanel = timePanel;
		// Each of the three collect images carries four inactive children for its toActiveObj
		// list.
		GameObject[] images = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			images[i] = Obj("jellyImage" + (i + 1));
			ActCollectingJellyObject act = images[i].AddComponent<ActCollectingJellyObject>();
			act.toActiveObj = new[] { Hidden("a0"), Hidden("a1"), Hidden("a2"), Hidden("a3") };
		}
		goals.jellyImageToCollect1 = images[0];
		goals.jellyImageToCollect2 = images[1];
		goals.JellyImageToCollect3 = images[2];
		goals.jellyCountStuff1 = Hidden("count1");
		goals.jellyCountStuff2 = Hidden("count2");
		goals.jellycountStuff3 = Hidden("count3");

		seas.movesText = Label("moves");
		seas.scoreText = Label("score");
		seas.jellyFrameText = Label("frames");
		// Entry 0 is null, so indexes 1 to 3 line up with jelly types 1 to 3, as in
		// jellyCount1Text[1].
		seas.jellyCount1Text = new[] { null, Label("jelly1"), Label("jelly2"), Label("jelly3") };
		seas.jewelPref = new[] { Obj("j0"), Obj("j1"), Obj("j2"), Obj("j3") };
		seas.hidingObj = new[] { Obj("board") };
		seas.teddyHappy = Hidden("teddyHappy");
		seas.star1 = Hidden("star1");
		seas.star2 = Hidden("star2");
		seas.star3 = Hidden("star3");
		// Only the first girl starts visible; the cheer test expects the third to be switched on.
		seas.CuteGirl = new[] { Obj("girl0"), Hidden("girl1"), Hidden("girl2") };
		seas.motivationObj = new[] { Hidden("m0"), Hidden("m1"), Hidden("m2"), Hidden("m3") };
		return seas;
	}

	/// <summary>
	/// Counts objects by name, so a test can tell one spawned page from two.
	/// </summary>
	static int Count(string name) { return System.Array.FindAll(Object.FindObjectsOfType<Transform>(), t => t.name == name).Length; }

	[Fact]
	public void GoalsAreSetFromTheSavedLevel()
	{
		// Set beforehand so the later assertion shows level 17's setup turns inventory mode off.
		SeasStaticManagar.isInventoryMode = true;
		Level(17);
		Host.Frame();
		Assert.Equal(4500, SeasStaticManagar.scoreToReach);
		Assert.Equal(5500, SeasStaticManagar.starScores);
		Assert.Equal(45, SeasStaticManagar.moves);
		Assert.True(SeasStaticManagar.isScoreRequire && SeasStaticManagar.isMovesRequire);
		Assert.False(SeasStaticManagar.isInventoryMode);
		Assert.Equal("4500", GameObject.Find("ReachScoreMsg(Clone)").GetComponent<ReachScoreMsg>().scoreText.text);

		// Clears the engine so the next level is built from nothing.
		Host.Reset();
		Level(28);
		// Level 28 runs on a 180-second clock; after 0.5 s about 179.5 s remain and the label
		// reads "02:59 ", so whole seconds are dropped.
		Host.Run(0.5f);
		Assert.True(SeasStaticManagar.jellyFrameRequire);
		Assert.Equal(180f, SeasStaticManagar.timeIs);
		Assert.Equal("02:59 ", GameObject.Find("time").GetComponent<TextMesh>().text);
		Assert.False(SeasStaticManagar.isScoreRequire);

		Host.Reset();
		Level(51);
		Host.Frame();
		Assert.True(SeasStaticManagar.isInventoryMode);
		Assert.True(GameObject.Find("InventoryObj").activeSelf);

		Host.Reset();
		// Level 150's jelly counts are only checked to lie between 20 and 39, so the test holds
		// whatever values are picked in that range.
		Level(150);
		Host.Frame();
		Assert.Equal(55, SeasStaticManagar.moves);
		Assert.InRange(SeasStaticManagar.jelly1Count, 20, 39);
		Assert.InRange(SeasStaticManagar.jelly3Count, 20, 39);

		Host.Reset();
		Level(1);
		// The first level's help page is expected after 3.9 s and before 4.1 s.
		Host.Run(3.9f);
		Assert.Null(GameObject.Find("Help1(Clone)"));
		Host.Run(0.2f);
		Assert.NotNull(GameObject.Find("Help1(Clone)"));
	}

	[Theory]
	[InlineData(17, "reach")]
	[InlineData(26, "reach")]
	[InlineData(13, "collect")]
	[InlineData(51, "find")]
	public void ExactlyTheLevelsGoalPanelShows(int level, string shown)
	{
		// Both reach and collect panels start active; the test expects them still on at 0.2 s, and
		// only the level's own panel left on by 0.3 s.
		PlayerPrefs.SetInt("Level", level);
		RequiredLevelsMan panels = Add<RequiredLevelsMan>("Required");
		panels.reachScore = Obj("reach");
		panels.collectObject = Obj("collect");
		panels.findObject = Obj("find");
		Host.Run(0.2f);
		Assert.True(panels.collectObject.activeSelf && panels.reachScore.activeSelf);
		Host.Run(0.1f);
		foreach (GameObject panel in new[] { panels.reachScore, panels.collectObject, panels.findObject })
			Assert.Equal(panel.name == shown, panel.activeSelf);
	}

	[Fact]
	public void ScoreLevelWinsAfterTheBonusAndSavesStarsUpwardOnly()
	{
		// Level 17 needs 4500 points; the score of 4600 passes it and two moves are left.
		SeasManager seas = Level(17);
		Host.Frame();
		SeasStaticManagar.moves = 2;
		PLayerInfo.Info.Score = 4600;
		// The check made right after start does not start the finish within 2.1 s, but the same
		// check repeated then calls the hero within 1.1 s.
		seas.CheckLevelComplete(4600, false);
		Host.Run(1.9f);
		Assert.False(seas.isHeroCall);
		Host.Run(0.2f);
		seas.CheckLevelComplete(4600, false);
		Host.Run(1.1f);
		Assert.True(seas.isHeroCall);
		// One hero bomb is spawned per remaining move, about three seconds apart, and each takes a
		// move away: two moves give two bombs and zero moves.
		Assert.Equal(1, Count("ItsHeroTime(Clone)"));
		Assert.Equal(1, SeasStaticManagar.moves);
		Host.Run(3f);
		Assert.Equal(2, Count("ItsHeroTime(Clone)"));
		Assert.Equal(0, SeasStaticManagar.moves);
		Assert.True(seas.star2.activeSelf);
		Assert.False(seas.star3.activeSelf);
		// The completion pop comes first; the stars are saved with it, while the LevelComplete
		// page follows about three seconds later.
		Host.Run(3.1f);
		Assert.NotNull(GameObject.Find("LevelCompletePop(Clone)"));
		Assert.Equal(2, PlayerPrefs.GetInt("Level17Stars"));
		Assert.Equal(0, PlayerPrefs.GetInt("RewardPoint"));
		Assert.Null(GameObject.Find("LevelComplete(Clone)"));
		Host.Run(3f);
		Assert.NotNull(GameObject.Find("LevelComplete(Clone)"));
		// Once the level is complete, Escape is expected not to open the pause page.
		Host.PressKey(KeyCode.Escape);
		Host.Frame();
		Assert.Null(GameObject.Find("PausePage(Clone)"));

		Host.Reset();
		// A saved rating of 1 for level 2 must be raised to 3 by a winning score of 1200, and the
		// reward point counter goes from 0 to 1.
		PlayerPrefs.SetInt("Level2Stars", 1);
		seas = Level(2);
		Host.Run(2.1f);
		PLayerInfo.Info.Score = 1200;
		seas.CheckLevelComplete(1200, false);
		Host.Run(17f);
		Assert.Equal(3, PlayerPrefs.GetInt("Level2Stars"));
		Assert.Equal(1, PlayerPrefs.GetInt("RewardPoint"));
	}

	[Fact]
	public void A500PointGainWithinThreeSecondsCheers()
	{
		// The cheer sound is only expected with sound switched on.
		PlayerPrefs.SetString("Sound", "ON");
		SeasManager seas = Level(6);
		Host.Run(2.1f);
		// The check at 2.1 s records a score of 0; reaching 600 within the next 3.1 s is a gain of
		// at least 500, so one cheer sound, the third girl and one copy of m3 follow.
		seas.CheckLevelComplete(0, false);
		PLayerInfo.Info.Score = 600;
		Host.Run(3.1f);
		Assert.Equal(1, seas.GetComponent<SeasSoundManager>().soundSorce[10].timesPlayed);
		Assert.True(seas.CuteGirl[2].activeSelf);
		Assert.Equal(1, Count("m3(Clone)"));
	}

	[Fact]
	public void CollectingAndClearingFramesCompleteTheirLevels()
	{
		SeasManager seas = Level(6);
		// A "JewelCollected1" object under an object named "1" must be active for a collected
		// type-1 jelly to count.
		GameObject target = Obj("JewelCollected1", Obj("1").transform);
		Host.Run(2.1f);
		Assert.Equal("3", seas.jellyCount1Text[1].totalText[0].text);
		seas.AnimateJevelPref(1, Vector3.zero);
		Assert.Equal(2, SeasStaticManagar.jelly1Count);
		Assert.Equal("2", seas.jellyCount1Text[1].totalText[0].text);
		// With the target switched off, a collect leaves the count at 2.
		target.SetActive(false);
		seas.AnimateJevelPref(1, Vector3.zero);
		Assert.Equal(2, SeasStaticManagar.jelly1Count);
		target.SetActive(true);
		// With the other two counts at zero, two more type-1 collects bring all counts to zero;
		// the hero call comes on the next frame, not during the collect call.
		SeasStaticManagar.jelly2Count = 0;
		SeasStaticManagar.jelly3Count = 0;
		seas.AnimateJevelPref(1, Vector3.zero);
		seas.AnimateJevelPref(1, Vector3.zero);
		Assert.False(seas.isHeroCall);
		Host.Frame();
		Assert.True(seas.isHeroCall);

		Host.Reset();
		seas = Level(1);
		// Level 1 counts the same collect but is not expected to finish on it.
		Obj("JewelCollected1", Obj("1").transform);
		Host.Run(2.1f);
		seas.AnimateJevelPref(1, Vector3.zero);
		Host.Frame();
		Assert.False(seas.isHeroCall);

		Host.Reset();
		seas = Level(11);
		CellObj[] cells = new CellObj[2];
		for (int i = 0; i < 2; i++)
		{
			cells[i] = Add<CellObj>("Cell");
			cells[i].cell = new Cell();
			// Two gray cells make level 11 show "2" frames to clear.
			cells[i].gameObject.AddComponent<SpriteRenderer>().sprite = Art("cell_gray");
		}
		Host.Run(0.5f);
		Assert.Equal("2", seas.jellyFrameText.totalText[0].text);
		Host.Run(1.6f);
		// A cell turned blue is no longer counted, so CheckJelly lowers the text to "1"; with both
		// blue the level finishes within two frames.
		cells[0].GetComponent<SpriteRenderer>().sprite = Art("cell_blue");
		seas.StartCoroutine(seas.CheckJelly(0));
		Host.Frame();
		Assert.Equal("1", seas.jellyFrameText.totalText[0].text);
		Assert.False(seas.isHeroCall);
		cells[1].GetComponent<SpriteRenderer>().sprite = Art("cell_blue");
		seas.StartCoroutine(seas.CheckJelly(0));
		Host.Frame();
		Host.Frame();
		Assert.True(seas.isHeroCall);
	}

	[Fact]
	public void OutOfMovesAndOutOfTimeLose()
	{
		Level(17);
		Host.Frame();
		// Running out of moves on level 17 shows NoMoreMoves within 1.1 s and the continue page
		// about four seconds after.
		SeasStaticManagar.moves = 0;
		Host.Run(1.1f);
		Assert.NotNull(GameObject.Find("NoMoreMoves(Clone)"));
		Assert.Null(GameObject.Find("ContinueGameHelpPage(Clone)"));
		Host.Run(4f);
		Assert.NotNull(GameObject.Find("ContinueGameHelpPage(Clone)"));

		Host.Reset();
		Level(28);
		Host.Frame();
		// From 3.01 s, 0.5 s later 2.51 s remain and the label reads "00:02 ".
		SeasStaticManagar.timeIs = 3.01f;
		Host.Run(0.5f);
		TextMesh time = GameObject.Find("time").GetComponent<TextMesh>();
		Assert.Equal("00:02 ", time.text);
		Host.Run(3f);
		Assert.True(Object.FindObjectOfType<MyTimer>().isCalled);
		Assert.Equal("00:00 ", time.text);
		// A timed level's loss opens one continue page and never the no-moves page.
		Host.Run(2f);
		Assert.Equal(1, Count("ContinueGameHelpPage(Clone)"));
		Assert.Null(GameObject.Find("NoMoreMoves(Clone)"));
	}

	static GameObject JewelPrefab(int type)
	{
		GameObject jewel = Obj("Jewel");
		jewel.AddComponent<JewelObj>().jewel = new Jewel { JewelType = type };
		// The collider lets a click select this jewel as the booster's target.
		jewel.AddComponent<BoxCollider2D>().size = new Vector2(0.8f, 0.8f);
		Obj("render", jewel.transform);
		Host.RegisterAsset("Jewel" + type, jewel);
		return jewel;
	}

	/// Cells at x 4 and 5, y 0 to 2, each holding a jewel; column 4 holds type 1, column 5 type 2.
	static SpawnController Board()
	{
		GameObject[] prefabs = { JewelPrefab(1), JewelPrefab(2) };
		SpawnController spawner = Add<SpawnController>("Spawner");
		spawner.jewels = new[] { prefabs[0] };
		// The spawner stays disabled, yet the board still refills after a booster, so the refill
		// is expected from elsewhere.
		spawner.enabled = false;
		for (int x = 4; x <= 5; x++)
			for (int y = 0; y <= 2; y++)
			{
				CellObj cell = Add<CellObj>("Cell");
				cell.cell = new Cell { CellPosition = new Vector2(x, y) };
				cell.transform.position = new Vector3(x, y, 0f);
				// Column 4 gets type 1 copies and column 5 type 2, three of each.
				GameObject jewel = Object.Instantiate(prefabs[x - 4]);
				jewel.transform.position = new Vector3(x, y, 0f);
			}
		return spawner;
	}

	static SeasPowerManager Powers(Camera cam)
	{
		SeasPowerManager powers = Add<SeasPowerManager>("PowerManager");
		powers.gameObject.AddComponent<SeasSoundManager>();
		powers.thisCamera = cam;
		powers.mainpanel = Obj("mainpanel");
		powers.panel1 = Obj("panel1");
		powers.boosterSpriteRen = Add<SpriteRenderer>("boosterImage");
		powers.lockSprite = Art("lock");
		powers.spoonSprite = Art("spoon");
		powers.wheelSprite = Art("wheel");
		powers.rocketSprite = Art("rocket");
		powers.colorSprite = Art("color");
		powers.movesSprite = Art("moves");
		string[] names = { "Spoon", "Wheel", "Rocket", "Color", "Arrows", "YesB", "NoB" };
		SpriteRenderer[] icons = new SpriteRenderer[7];
		// Seven buttons in a row at y -4, one unit apart from x -3; the last two confirm or cancel
		// a chosen booster.
		for (int i = 0; i < names.Length; i++) icons[i] = Button(names[i], null, -3f + i, -4f).AddComponent<SpriteRenderer>();
		powers.spoon = icons[0];
		powers.wheel = icons[1];
		powers.rocket = icons[2];
		powers.colorRen = icons[3];
		powers.movesRen = icons[4];
		// Registered so the booster marker is spawned on the chosen jewel.
		GameObject marker = Obj("BoosterPoint");
		BoosterPoint point = marker.AddComponent<BoosterPoint>();
		point.symbolBooster = marker.AddComponent<SpriteRenderer>();
		point.boosterSprite = new[] { Art("b0"), Art("b1"), Art("b2"), Art("b3"), Art("b4") };
		Host.RegisterAsset("BoosterPoint", marker);
		GameObject rocket = Obj("Rocket");
		rocket.AddComponent<JewelRocket>();
		rocket.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 0.5f);
		// Placed below the board, so the rocket starts under the grid.
		rocket.transform.position = new Vector3(0f, -6f, 0f);
		Host.RegisterAsset("RocketPrefab", rocket);
		powers.rocketPref = rocket;
		GameObject spoon = Obj("Spoon");
		spoon.AddComponent<SpoonMaster>();
		Host.RegisterAsset("SpoonPrefab", spoon);
		powers.spoonPref = spoon;
		GameObject wheel = Obj("Wheel");
		wheel.AddComponent<WheelMaster>();
		wheel.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 0.5f);
		wheel.transform.position = new Vector3(-2f, 0f, 0f);
		Host.RegisterAsset("WheelPrefab", wheel);
		powers.wheelPref = wheel;
		powers.smashEffect = Obj("smash");
		powers.EffectForColorMatch = Obj("colorEffect");
		return powers;
	}

	[Fact]
	public void RocketSpendsOneClearsItsColumnAndTheSpawnerRefillsOnce()
	{
		PlayerPrefs.SetInt("Level", 5);
		// Level 5 with two rockets in stock; the first frame is expected to save the first booster
		// as locked while keeping the spoon's own sprite.
		PlayerPrefs.SetInt("NoOfRocketBooster", 2);
		Camera cam = MainCamera();
		SpawnController spawner = Board();
		SeasPowerManager powers = Powers(cam);
		Host.Frame();
		Assert.Equal("false", PlayerPrefs.GetString("IsBooster1Unlock"));
		Assert.Equal("spoon", powers.spoon.sprite.name);

		// Choosing the rocket puts a marker on a jewel copy at that jewel's position.
		Click(cam, GameObject.Find("Rocket"));
		BoosterPoint marker = Object.FindObjectOfType<BoosterPoint>();
		Assert.Equal(BoosterPoint.boosterPointObj.transform.position, marker.transform.position);
		Assert.Equal("Jewel(Clone)", BoosterPoint.boosterPointObj.name);
		// Cancelling keeps the stock at 2 and removes the marker.
		Click(cam, GameObject.Find("NoB"));
		Assert.Equal(2, PlayerPrefs.GetInt("NoOfRocketBooster"));
		Assert.False(marker);

		Click(cam, GameObject.Find("Rocket"));
		float column = BoosterPoint.boosterPos.x;
		// Confirming spends one rocket and marks the rocket as used.
		Click(cam, GameObject.Find("YesB"));
		Assert.Equal(1, PlayerPrefs.GetInt("NoOfRocketBooster"));
		Assert.Equal(1, PlayerPrefs.GetInt("Booster1Used"));
		Host.Run(1.2f);
		// Three jewels per column, so clearing one leaves 6 - 3 = 3, none in the chosen column.
		JewelObj[] left = Object.FindObjectsOfType<JewelObj>();
		Assert.Equal(3, left.Length);
		Assert.All(left, j => Assert.NotEqual(column, j.transform.position.x));
		// The board is back to six within a second, and still six half a second later, so it
		// refills once.
		Host.Run(1f);
		Assert.Equal(6, Object.FindObjectsOfType<JewelObj>().Length);
		Assert.False(spawner.enabled);
		Host.Run(0.5f);
		Assert.Equal(6, Object.FindObjectsOfType<JewelObj>().Length);
		Assert.Null(GameObject.Find("BoosterHelp1(Clone)"));
		Host.Run(1.2f);
		Assert.NotNull(GameObject.Find("BoosterHelp1(Clone)"));
	}

	[Fact]
	public void EmptyStockOpensThePageAndColourSpoonAndWheelClearTheirJewels()
	{
		// With no stock and the booster locked, two rocket clicks must open one page, not two.
		PlayerPrefs.SetString("IsBooster3Unlock", "false");
		Camera cam = MainCamera();
		Board();
		Powers(cam);
		Host.Frame();
		Click(cam, GameObject.Find("Rocket"));
		Click(cam, GameObject.Find("Rocket"));
		Assert.Equal(1, Count("Booster3Page(Clone)"));

		PlayerPrefs.SetInt("NoOfColorBooster", 1);
		Click(cam, GameObject.Find("Color"));
		int type = BoosterPoint.boosterPointObj.GetComponent<JewelObj>().jewel.JewelType;
		// Pressing without releasing is enough for the colour booster to clear every jewel of the
		// chosen type: three of the six.
		Host.PressMouse(cam.WorldToScreenPoint(GameObject.Find("YesB").transform.position));
		Host.Frame();
		JewelObj[] left = Object.FindObjectsOfType<JewelObj>();
		Assert.Equal(3, left.Length);
		Assert.All(left, j => Assert.NotEqual(type, j.jewel.JewelType));
		Assert.Equal(1, PlayerPrefs.GetInt("Booster3Used"));
		// One frame later the three are replaced.
		Host.Frame();
		Assert.Equal(6, Object.FindObjectsOfType<JewelObj>().Length);

		// A confirmed spoon removes its chosen jewel and spends the last spoon.
		PlayerPrefs.SetInt("NoOfSpoonBooster", 1);
		Click(cam, GameObject.Find("Spoon"));
		GameObject chosen = BoosterPoint.boosterPointObj;
		Click(cam, GameObject.Find("YesB"));
		Assert.False(chosen);
		Assert.Equal(0, PlayerPrefs.GetInt("NoOfSpoonBooster"));

		Host.Run(0.3f);
		PlayerPrefs.SetInt("NoOfSpoonBooster", 1);
		PlayerPrefs.SetInt("NoOfWheelBooster", 1);
		Click(cam, GameObject.Find("Spoon"));
		// Choosing the wheel after the spoon replaces the choice, so confirming leaves the spoon
		// stock at 1.
		Click(cam, GameObject.Find("Wheel"));
		float row = BoosterPoint.boosterPos.y;
		Click(cam, GameObject.Find("YesB"));
		Assert.Equal(1, PlayerPrefs.GetInt("NoOfSpoonBooster"));
		Host.Run(0.9f);
		JewelObj[] afterWheel = Object.FindObjectsOfType<JewelObj>();
		// A row holds one jewel per column, so the wheel leaves 6 - 2 = 4.
		Assert.Equal(4, afterWheel.Length);
		Assert.All(afterWheel, j => Assert.NotEqual(row, j.transform.position.y));
	}

	[Fact]
	public void HeroBombFliesToAJewelAndItsRocketScores()
	{
		Board();
		SeasManager seas = Add<SeasManager>("SeasManager");
		seas.enabled = false;
		seas.scoreText = Label("score");
		Add<PLayerInfo>("PlayerInfo");
		HeroBumb hero = Add<HeroBumb>("HeroBomb");
		// Starts below the board's column 4 and is expected to have risen to y 1.5 or less within
		// 0.8 s.
		hero.transform.position = new Vector3(4f, -3f, 0f);
		hero.bombObj = Obj("bomb", hero.transform);
		hero.bombObj.AddComponent<SpriteRenderer>();
		hero.bombObj.AddComponent<AudioSource>();
		GameObject rocket = Hidden("rocket", hero.transform);
		rocket.AddComponent<JewelRocketForBumb>();
		rocket.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 0.5f);
		hero.rocketObj = new[] { rocket };
		Host.Run(0.8f);
		Assert.True(hero.transform.position.y <= 1.5f);
		Assert.True(hero.bombObj.GetComponent<SpriteRenderer>().enabled);
		// The bomb sprite goes off at about 0.95 s; the rocket turns on only by 1.2 s.
		Host.Run(0.15f);
		Assert.False(hero.bombObj.GetComponent<SpriteRenderer>().enabled);
		Assert.False(rocket.activeSelf);
		Host.Run(0.25f);
		Assert.True(rocket.activeSelf);
		// Each cleared jewel is worth 50 points; three cleared give 150 in both the score and its
		// label.
		Host.Run(0.5f);
		int cleared = 6 - Object.FindObjectsOfType<JewelObj>().Length;
		Assert.True(cleared > 0);
		Assert.Equal(50 * cleared, PLayerInfo.Info.Score);
		Assert.Equal("" + 50 * cleared, seas.scoreText.totalText[0].text);
		Host.Run(1f);
		Assert.False(rocket);
		Assert.Equal(6, Object.FindObjectsOfType<JewelObj>().Length);
	}

	[Fact]
	public void InventoryFliesHomeOnceCollectedAndTheLevelCompletes()
	{
		SeasManager seas = Level(51);
		// The collected item flies to this object's position, x 3.
		Obj("Inventory1").transform.position = new Vector3(3f, 5f, 0f);
		InvintoryManager manager = Add<InvintoryManager>("Inventory");
		GameObject item = Obj("InventoryItem");
		item.AddComponent<SpriteRenderer>();
		item.AddComponent<InventroryObj>();
		manager.inventory1 = item;
		// Two positions place two inventory pieces, so two cells must turn to type 1.
		manager.positions = new[] { new Vector2(0f, 0f), new Vector2(1f, 0f) };
		manager.positions2 = new Vector2[0];
		manager.positions3 = new Vector2[0];
		CellObj[] cells = new CellObj[3];
		for (int i = 0; i < 3; i++)
		{
			cells[i] = Add<CellObj>("Cell");
			cells[i].cell = new Cell { CellPosition = new Vector2(i, 0f) };
			cells[i].gameObject.AddComponent<SpriteRenderer>().sprite = Art("cell");
		}
		Host.Run(2.1f);
		Assert.True(manager.isSet);
		// One cleared cell leaves the item in place and the level unfinished.
		cells[0].cell.CellType = 1;
		seas.CheckLevelComplete(0, false);
		Host.Run(3f);
		Assert.True(item);
		Assert.False(seas.isHeroCall);

		// After the second cell the item reaches x 3 by 2.75 s and is gone 0.1 s later; the hero
		// call follows within a second.
		cells[1].cell.CellType = 1;
		seas.CheckLevelComplete(0, false);
		Host.Run(2.75f);
		Assert.True(item);
		Assert.Equal(3f, item.transform.position.x, 1);
		Host.Run(0.1f);
		Assert.False(item);
		Assert.False(seas.isHeroCall);
		Host.Run(1f);
		Assert.True(seas.isHeroCall);
	}

	static void PauseAssets()
	{
		GameObject pause = Obj("PausePage");
		PausePage page = pause.AddComponent<PausePage>();
		// Each page has its own camera at z -10 and its own buttons, so clicks are cast through
		// the page's camera.
		page.thisCamera = Add<Camera>("PauseCamera", pause.transform);
		page.thisCamera.transform.position = new Vector3(0f, 0f, -10f);
		page.soundOn = Art("soundOn");
		page.soundOff = Art("soundOff");
		page.musicOn = Art("musicOn");
		page.musicOff = Art("musicOff");
		page.soundBtn = Button("Sound", pause.transform, -2f, 2f).AddComponent<SpriteRenderer>();
		page.musicBtn = Button("music", pause.transform, -1f, 2f).AddComponent<SpriteRenderer>();
		Button("Resume", pause.transform, 0f, 2f);
		Button("Replay", pause.transform, 1f, 2f);
		Button("quit-level", pause.transform, 2f, 2f);
		Host.RegisterAsset("PausePage", pause);
		GameObject exit = Obj("ExitPageInGame");
		ExitPageInGame exitPage = exit.AddComponent<ExitPageInGame>();
		exitPage.thisCamera = Add<Camera>("ExitCamera", exit.transform);
		exitPage.thisCamera.transform.position = new Vector3(0f, 0f, -10f);
		Button("yes", exit.transform, -1f, -2f);
		Button("No", exit.transform, 1f, -2f);
		Host.RegisterAsset("ExitPageInGame", exit);
	}

	[Fact]
	public void PauseStopsTimeAndItsPageResumesTogglesReplaysAndQuits()
	{
		// Loading the play scene first makes it the first entry of Host.LoadedLevels.
		Application.LoadLevel("PlayScene");
		Host.Frame();
		PlayerPrefs.SetString("Sound", "ON");
		PlayerPrefs.SetInt("HeartBar", 5);
		Camera cam = MainCamera();
		Add<Timer>("Timer");
		SeasMusicSound music = Add<SeasMusicSound>("Music");
		music.musicSource = new[] { Add<AudioSource>("track") };
		PauseAssets();
		Host.Frame();
		// Two frames after Escape, time and audio volume are both stopped.
		Host.PressKey(KeyCode.Escape);
		Host.Frame();
		Host.Frame();
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0f, AudioListener.volume);
		PausePage page = Object.FindObjectOfType<PausePage>();
		Assert.Equal("soundOn", page.soundBtn.sprite.name);
		// Sound goes from ON to OFF, while the unset music setting becomes ON, each with a
		// matching sprite.
		Click(cam, GameObject.Find("Sound"));
		Click(cam, GameObject.Find("music"));
		Assert.Equal("OFF", PlayerPrefs.GetString("Sound"));
		Assert.Equal("ON", PlayerPrefs.GetString("Music"));
		Assert.Equal("soundOff", page.soundBtn.sprite.name);
		Assert.Equal("musicOn", page.musicBtn.sprite.name);
		// Resuming restores time and volume and destroys the page.
		Click(cam, GameObject.Find("Resume"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);
		Assert.False(page);

		Host.PressKey(KeyCode.Escape);
		Host.Frame();
		// A second quit click must not open a second exit page.
		Click(cam, GameObject.Find("quit-level"));
		Click(cam, GameObject.Find("quit-level"));
		Assert.Equal(1, Count("ExitPageInGame(Clone)"));
		Click(cam, GameObject.Find("No"));
		Assert.Null(GameObject.Find("ExitPageInGame(Clone)"));
		Click(cam, GameObject.Find("quit-level"));
		// Clicking yes twice costs one heart, 5 to 4, saves a refill time, resumes time and loads
		// level selection within a second.
		Click(cam, GameObject.Find("yes"));
		Click(cam, GameObject.Find("yes"));
		Assert.Equal(4, PlayerPrefs.GetInt("HeartBar"));
		Assert.NotEqual("", PlayerPrefs.GetString("NextTimer"));
		Assert.Equal(1f, Time.timeScale);
		Host.Run(1f);
		Assert.Equal("LevelSelection", Host.LoadedLevels[1]);

		// With no hearts left, quitting takes none.
		PlayerPrefs.SetInt("HeartBar", 0);
		Application.LoadLevel("PlayScene");
		Host.Frame();
		cam = MainCamera();
		Add<Timer>("Timer");
		Host.Frame();
		Host.PressKey(KeyCode.Escape);
		Host.Frame();
		Click(cam, GameObject.Find("quit-level"));
		Click(cam, GameObject.Find("yes"));
		Assert.Equal(0, PlayerPrefs.GetInt("HeartBar"));
		Host.PressKey(KeyCode.Escape);
		Host.Frame();
		// Replay reloads the play scene, giving four loads in all.
		Click(cam, GameObject.Find("Replay"));
		Assert.Equal(new[] { "PlayScene", "LevelSelection", "PlayScene", "PlayScene" }, Host.LoadedLevels);
		Assert.Equal(1f, Time.timeScale);
	}
}
