/*
 * Sets up a level's goals when the scene loads. Awake reads the saved "Level" number from
 * PlayerPrefs, enables that level's object, clears the shared goal fields, then fills them through
 * a per-level switch. The goals sit in public static fields, which any script can read without a
 * reference to this component. Each case combines goal kinds such as score, jelly counts, jelly
 * frames, inventory, moves or time. It calls a helper per kind that enables that kind's UI, often
 * spawns a Resources message prefab that is destroyed after 8 s, and may call SeasManager. A
 * coroutine then adds help prefabs for some levels.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SeasStaticManagar : MonoBehaviour
{
	/// <summary>
	/// The score the player must reach. Only cases that call ShowReachMsg set it, and ResetValue
	/// does not clear it, so other levels keep the last value assigned.
	/// </summary>
	public static int scoreToReach;
	/// <summary>
	/// Jelly counts to collect, one per jelly kind. Collect-goal cases set them; for example, level
	/// 25 asks for 30, 10 and 20.
	/// </summary>
	public static int jelly1Count;
	public static int jelly2Count;
	public static int jelly3Count;
	public static int jellyFrameCount;
	/// <summary>
	/// The move limit. It stays 0 unless a case sets it before calling SetMovesPanel.
	/// </summary>
	public static int moves;
	/// <summary>
	/// Goal flags, all cleared by ResetValue. SetMovesPanel sets isMovesRequire and ShowReachMsg
	/// sets isScoreRequire, while frame cases set jellyFrameRequire directly before calling their
	/// helpers.
	/// </summary>
	public static bool jellyFrameRequire;
	public static bool isScoreRequire;
	public static bool isMovesRequire;

	public static bool canHeroMode;

	/// <summary>
	/// Every inventory case sets this right after SetInventoryPanel.
	/// </summary>
	public static bool isInventoryMode;
	/// <summary>
	/// Time setting for timed levels. It starts at 250 and is never reset here, so it carries over
	/// between levels; every case that calls SetTimePanel assigns it first.
	/// </summary>
	public static float timeIs = 250f;

	/// <summary>
	/// Assigned on every path through SetLevel, including default. For score goals it often equals
	/// scoreToReach, but level 17 pairs 4500 to reach with 5500 here.
	/// </summary>
	public static int starScores;

	/// <summary>
	/// Indexed by level number in ActivateLevelObj, so slot n belongs to level n.
	/// </summary>
	public GameObject[] InventoryObjToEnable;

	public GameObject InventoryObj;

	/// <summary>
	/// UI objects that the goal helpers enable. Each must be assigned in the Inspector before a
	/// level that uses it loads, or that helper throws when it reaches it.
	/// </summary>
	public GameObject jellyFramePanel;

	public GameObject textObjJellyFrame;

	public GameObject MovesPanel;

	public GameObject TimePanel;

	public GameObject ScoreObj;

	/// <summary>
	/// Collect images and their count objects, enabled in pairs by ShowJellyCollectMsg. Each image
	/// must carry an ActCollectingJellyObject.
	/// </summary>
	public GameObject jellyImageToCollect1;

	public GameObject jellyImageToCollect2;

	public GameObject JellyImageToCollect3;

	public GameObject jellyCountStuff1;

	public GameObject jellyCountStuff2;

	public GameObject jellycountStuff3;

	/// <summary>
	/// Order matters here. ResetValue must run before SetLevel, because cases assign only the
	/// fields their goals use and rely on the rest being cleared. SetMovesPanel and SetTimePanel
	/// also test jellyFrameRequire, which must start false. Doing this in Awake sets the statics
	/// before any Start in the scene runs.
	/// </summary>
	private void Awake()
	{
		ActivateLevelObj();
		ResetValue();
		SetLevel();
	}

	/// <summary>
	/// Uses the saved level number as an array index. The array needs more slots than the highest
	/// level played, or this throws. The bool test is Unity's destroyed-or-unassigned check, so
	/// empty slots are skipped.
	/// </summary>
	private void ActivateLevelObj()
	{
		if (InventoryObjToEnable[PlayerPrefs.GetInt("Level")])
		{
			InventoryObjToEnable[PlayerPrefs.GetInt("Level")].SetActive(true);
		}
	}

	/// <summary>
	/// Only the fields below are cleared; scoreToReach, starScores, timeIs and canHeroMode keep
	/// their previous values. Stopping the timer here means only SetTimePanel can start it again.
	/// </summary>
	private void ResetValue()
	{
		// Throws if TimePanel has no MyTimer, even on levels without a timer.
		TimePanel.GetComponent<MyTimer>().startNow = false;
		jelly1Count = 0;
		jelly2Count = 0;
		jelly3Count = 0;
		isInventoryMode = false;
		moves = 0;
		isMovesRequire = false;
		jellyFrameRequire = false;
		isScoreRequire = false;
	}

	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, which falls to default. Example: level 13
	/// sets jellyFrameRequire and moves = 35. SetMovesPanel then sets isMovesRequire, enables the
	/// moves panel and, seeing the flag, runs SetJellyFramePanel.
	/// </summary>
	private void SetLevel()
	{
		switch (PlayerPrefs.GetInt("Level"))
		{
		// Levels 1 to 5 have a score goal only, with scoreToReach and starScores equal.
		case 1:
			scoreToReach = 500;
			starScores = 500;
			ShowReachMsg();
			break;
		case 2:
			scoreToReach = 1000;
			starScores = 1000;
			ShowReachMsg();
			break;
		case 3:
			scoreToReach = 1500;
			starScores = 1500;
			ShowReachMsg();
			break;
		case 4:
			scoreToReach = 2500;
			starScores = 2500;
			ShowReachMsg();
			break;
		case 5:
			scoreToReach = 3000;
			starScores = 3000;
			ShowReachMsg();
			break;
		// Levels 6 to 10 have a collect goal with no move or time limit.
		case 6:
			jelly1Count = 3;
			jelly2Count = 3;
			jelly3Count = 3;
			ShowJellyCollectMsg();
			starScores = 1000;
			break;
		case 7:
			jelly1Count = 5;
			jelly2Count = 5;
			jelly3Count = 0;
			starScores = 1000;
			ShowJellyCollectMsg();
			break;
		case 8:
			jelly1Count = 5;
			jelly2Count = 5;
			jelly3Count = 5;
			starScores = 2000;
			ShowJellyCollectMsg();
			break;
		case 9:
			jelly1Count = 10;
			jelly2Count = 10;
			jelly3Count = 10;
			starScores = 2500;
			ShowJellyCollectMsg();
			break;
		case 10:
			jelly1Count = 15;
			jelly2Count = 15;
			jelly3Count = 15;
			starScores = 2500;
			ShowJellyCollectMsg();
			break;
		// Frame goal only. The zero jelly assignments here and in later cases repeat what
		// ResetValue already did.
		case 11:
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 3000;
			jellyFrameRequire = true;
			SetJellyFramePanel();
			break;
		case 12:
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 3000;
			jellyFrameRequire = true;
			SetJellyFramePanel();
			break;
		// Levels 13 to 15 reach the frame panel only through SetMovesPanel's flag check, so
		// jellyFrameRequire has to be set before that call.
		case 13:
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 3500;
			jellyFrameRequire = true;
			moves = 35;
			SetMovesPanel();
			break;
		case 14:
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 4000;
			jellyFrameRequire = true;
			moves = 30;
			SetMovesPanel();
			break;
		case 15:
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 4000;
			moves = 40;
			jellyFrameRequire = true;
			SetMovesPanel();
			break;
		// Levels 16 to 18 have a score goal with a move limit.
		case 16:
			scoreToReach = 4000;
			starScores = 4000;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			moves = 45;
			SetMovesPanel();
			ShowReachMsg();
			break;
		case 17:
			scoreToReach = 4500;
			starScores = 5500;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			ShowReachMsg();
			moves = 45;
			SetMovesPanel();
			break;
		case 18:
			scoreToReach = 6000;
			starScores = 6500;
			moves = 40;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			SetMovesPanel();
			ShowReachMsg();
			break;
		case 19:
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 8500;
			jellyFrameRequire = true;
			SetJellyFramePanel();
			break;
		case 20:
			moves = 55;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			jellyFrameRequire = true;
			starScores = 10000;
			SetJellyFramePanel();
			SetMovesPanel();
			break;
		// Levels 21 to 25 have a collect goal under a move limit.
		case 21:
			moves = 30;
			jelly1Count = 20;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 5000;
			ShowJellyCollectMsg();
			SetMovesPanel();
			break;
		case 22:
			moves = 30;
			jelly1Count = 20;
			jelly2Count = 20;
			jelly3Count = 0;
			starScores = 7500;
			ShowJellyCollectMsg();
			SetMovesPanel();
			break;
		case 23:
			moves = 30;
			jelly1Count = 20;
			jelly2Count = 20;
			jelly3Count = 20;
			starScores = 7500;
			ShowJellyCollectMsg();
			SetMovesPanel();
			break;
		case 24:
			moves = 35;
			jelly1Count = 25;
			jelly2Count = 25;
			jelly3Count = 25;
			starScores = 4500;
			ShowJellyCollectMsg();
			SetMovesPanel();
			break;
		case 25:
			moves = 35;
			jelly1Count = 30;
			jelly2Count = 10;
			jelly3Count = 20;
			starScores = 4500;
			ShowJellyCollectMsg();
			SetMovesPanel();
			break;
		// Levels 26 to 35 are timed, and each assigns timeIs before SetTimePanel starts MyTimer.
		// Level 28 is shorter, at 180.
		case 26:
			timeIs = 240f;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 2000;
			scoreToReach = 2000;
			ShowReachMsg();
			SetTimePanel();
			break;
		case 27:
			timeIs = 240f;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			scoreToReach = 3000;
			starScores = 3000;
			ShowReachMsg();
			SetTimePanel();
			break;
		case 28:
			timeIs = 180f;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 3500;
			jellyFrameRequire = true;
			SetJellyFramePanel();
			SetTimePanel();
			break;
		case 29:
			timeIs = 240f;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 3500;
			jellyFrameRequire = true;
			SetJellyFramePanel();
			SetTimePanel();
			break;
		// Levels 30 to 32 have a collect goal under a timer.
		case 30:
			timeIs = 240f;
			jelly1Count = 10;
			jelly2Count = 10;
			jelly3Count = 10;
			starScores = 4500;
			ShowJellyCollectMsg();
			SetTimePanel();
			break;
		case 31:
			timeIs = 240f;
			jelly1Count = 20;
			jelly2Count = 10;
			jelly3Count = 20;
			starScores = 4000;
			ShowJellyCollectMsg();
			SetTimePanel();
			break;
		case 32:
			timeIs = 240f;
			jelly1Count = 20;
			jelly2Count = 20;
			jelly3Count = 20;
			starScores = 3500;
			ShowJellyCollectMsg();
			SetTimePanel();
			break;
		case 33:
			timeIs = 240f;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 3000;
			jellyFrameRequire = true;
			SetJellyFramePanel();
			SetTimePanel();
			break;
		case 34:
			timeIs = 240f;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 3000;
			jellyFrameRequire = true;
			SetJellyFramePanel();
			SetTimePanel();
			break;
		case 35:
			timeIs = 240f;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			jellyFrameRequire = true;
			SetJellyFramePanel();
			starScores = 4000;
			SetTimePanel();
			break;
		// Levels 36 to 40 have a score goal under a move limit, with starScores above
		// scoreToReach. For example, level 39 has 4500 to reach and 6000 for starScores.
		case 36:
			scoreToReach = 3000;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 4000;
			ShowReachMsg();
			moves = 35;
			SetMovesPanel();
			break;
		case 37:
			scoreToReach = 4500;
			starScores = 5500;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			ShowReachMsg();
			moves = 50;
			SetMovesPanel();
			break;
		case 38:
			scoreToReach = 4000;
			starScores = 4500;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			ShowReachMsg();
			moves = 50;
			SetMovesPanel();
			break;
		case 39:
			scoreToReach = 4500;
			starScores = 6000;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			ShowReachMsg();
			moves = 55;
			SetMovesPanel();
			break;
		case 40:
			scoreToReach = 5000;
			starScores = 6500;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			ShowReachMsg();
			moves = 40;
			SetMovesPanel();
			break;
		// Levels 41 to 45 have a collect goal with no limit.
		case 41:
			jelly1Count = 25;
			jelly2Count = 25;
			jelly3Count = 25;
			starScores = 5000;
			ShowJellyCollectMsg();
			break;
		case 42:
			jelly1Count = 35;
			jelly2Count = 15;
			jelly3Count = 15;
			starScores = 10000;
			ShowJellyCollectMsg();
			break;
		case 43:
			jelly1Count = 35;
			jelly2Count = 20;
			jelly3Count = 15;
			starScores = 10000;
			ShowJellyCollectMsg();
			break;
		case 44:
			jelly1Count = 35;
			jelly2Count = 20;
			jelly3Count = 20;
			starScores = 10000;
			ShowJellyCollectMsg();
			break;
		case 45:
			jelly1Count = 30;
			jelly2Count = 20;
			jelly3Count = 30;
			starScores = 5000;
			ShowJellyCollectMsg();
			break;
		// Levels 46 to 48 have a frame goal only.
		case 46:
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 4500;
			jellyFrameRequire = true;
			SetJellyFramePanel();
			break;
		case 47:
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 5000;
			jellyFrameRequire = true;
			SetJellyFramePanel();
			break;
		case 48:
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 5000;
			jellyFrameRequire = true;
			SetJellyFramePanel();
			break;
		case 49:
			moves = 50;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 8000;
			jellyFrameRequire = true;
			SetJellyFramePanel();
			SetMovesPanel();
			break;
		case 50:
			moves = 40;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 4000;
			jellyFrameRequire = true;
			SetJellyFramePanel();
			SetMovesPanel();
			break;
		// Levels 51 to 55 have an inventory goal. SetInventoryPanel shows the panel and message,
		// and isInventoryMode is set just after.
		case 51:
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 2500;
			SetInventoryPanel();
			isInventoryMode = true;
			break;
		case 52:
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 2500;
			SetInventoryPanel();
			isInventoryMode = true;
			break;
		case 53:
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 3500;
			SetInventoryPanel();
			isInventoryMode = true;
			break;
		case 54:
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			SetInventoryPanel();
			starScores = 3500;
			isInventoryMode = true;
			break;
		case 55:
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			SetInventoryPanel();
			starScores = 3000;
			isInventoryMode = true;
			break;
		// Levels 56 to 60 have an inventory goal with a move limit.
		case 56:
			moves = 35;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 4500;
			SetInventoryPanel();
			isInventoryMode = true;
			SetMovesPanel();
			break;
		case 57:
			moves = 35;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 5000;
			SetInventoryPanel();
			isInventoryMode = true;
			SetMovesPanel();
			break;
		case 58:
			moves = 55;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 5000;
			SetInventoryPanel();
			isInventoryMode = true;
			SetMovesPanel();
			break;
		case 59:
			moves = 35;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 5000;
			SetInventoryPanel();
			isInventoryMode = true;
			SetMovesPanel();
			break;
		case 60:
			moves = 35;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 5000;
			SetInventoryPanel();
			isInventoryMode = true;
			SetMovesPanel();
			break;
		// Levels 61 and 62 have a timed score goal.
		case 61:
			timeIs = 240f;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			scoreToReach = 3000;
			starScores = 3000;
			ShowReachMsg();
			SetTimePanel();
			break;
		case 62:
			timeIs = 240f;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			scoreToReach = 3500;
			starScores = 3500;
			ShowReachMsg();
			SetTimePanel();
			break;
		// Levels 63 to 65 have a collect goal under a move limit. Level 63 has the highest
		// starScores in the switch, 15000.
		case 63:
			moves = 40;
			jelly1Count = 20;
			jelly2Count = 30;
			jelly3Count = 20;
			starScores = 15000;
			ShowJellyCollectMsg();
			SetMovesPanel();
			break;
		case 64:
			moves = 40;
			jelly1Count = 30;
			jelly2Count = 10;
			jelly3Count = 20;
			starScores = 4500;
			ShowJellyCollectMsg();
			SetMovesPanel();
			break;
		case 65:
			moves = 35;
			jelly1Count = 10;
			jelly2Count = 20;
			jelly3Count = 20;
			starScores = 4500;
			ShowJellyCollectMsg();
			SetMovesPanel();
			break;
		// Levels 66 to 68 have a frame goal only.
		case 66:
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 4500;
			jellyFrameRequire = true;
			SetJellyFramePanel();
			break;
		case 67:
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 5000;
			jellyFrameRequire = true;
			SetJellyFramePanel();
			break;
		case 68:
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 5500;
			jellyFrameRequire = true;
			SetJellyFramePanel();
			break;
		// Levels 69 and 70 have a timed frame goal with longer timers, 280 and 320.
		case 69:
			timeIs = 280f;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 5500;
			jellyFrameRequire = true;
			SetJellyFramePanel();
			SetTimePanel();
			break;
		case 70:
			timeIs = 320f;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 5500;
			jellyFrameRequire = true;
			SetJellyFramePanel();
			SetTimePanel();
			break;
		// Levels 71 to 73 have a timed inventory goal.
		case 71:
			timeIs = 320f;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 5500;
			SetInventoryPanel();
			isInventoryMode = true;
			SetTimePanel();
			break;
		case 72:
			timeIs = 320f;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 6000;
			SetInventoryPanel();
			isInventoryMode = true;
			SetTimePanel();
			break;
		case 73:
			timeIs = 320f;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 6000;
			SetInventoryPanel();
			isInventoryMode = true;
			SetTimePanel();
			break;
		// Levels 74 and 75 have a timed collect goal.
		case 74:
			timeIs = 320f;
			jelly1Count = 10;
			jelly2Count = 20;
			jelly3Count = 20;
			starScores = 5500;
			ShowJellyCollectMsg();
			SetTimePanel();
			break;
		case 75:
			timeIs = 280f;
			jelly1Count = 10;
			jelly2Count = 20;
			starScores = 6000;
			jelly3Count = 20;
			ShowJellyCollectMsg();
			SetTimePanel();
			break;
		// Levels 76 to 78 have a frame goal only.
		case 76:
			jelly1Count = 0;
			jelly2Count = 0;
			starScores = 5500;
			jelly3Count = 0;
			jellyFrameRequire = true;
			SetJellyFramePanel();
			break;
		case 77:
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 6000;
			jellyFrameRequire = true;
			SetJellyFramePanel();
			break;
		case 78:
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 6500;
			jellyFrameRequire = true;
			SetJellyFramePanel();
			break;
		// Levels 79 and 80 have a timed frame goal at 280.
		case 79:
			timeIs = 280f;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 6000;
			jellyFrameRequire = true;
			SetJellyFramePanel();
			SetTimePanel();
			break;
		case 80:
			timeIs = 280f;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 6500;
			jellyFrameRequire = true;
			SetJellyFramePanel();
			SetTimePanel();
			break;
		// Levels 81 to 83 have a collect goal under a move limit.
		case 81:
			moves = 35;
			jelly1Count = 35;
			jelly2Count = 20;
			jelly3Count = 20;
			starScores = 6500;
			ShowJellyCollectMsg();
			SetMovesPanel();
			break;
		case 82:
			moves = 55;
			jelly1Count = 35;
			jelly2Count = 30;
			jelly3Count = 20;
			starScores = 7500;
			ShowJellyCollectMsg();
			SetMovesPanel();
			break;
		case 83:
			moves = 50;
			jelly1Count = 35;
			jelly2Count = 30;
			jelly3Count = 35;
			starScores = 6500;
			ShowJellyCollectMsg();
			SetMovesPanel();
			break;
		// Levels 84 and 85 have a timed score goal, with starScores of 5000 above scoreToReach.
		case 84:
			timeIs = 240f;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 5000;
			scoreToReach = 4000;
			ShowReachMsg();
			SetTimePanel();
			break;
		case 85:
			timeIs = 240f;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 5000;
			scoreToReach = 4500;
			ShowReachMsg();
			SetTimePanel();
			break;
		// Levels 86 to 88 have a collect goal under a move limit.
		case 86:
			moves = 40;
			jelly1Count = 20;
			jelly2Count = 30;
			jelly3Count = 20;
			starScores = 5500;
			ShowJellyCollectMsg();
			SetMovesPanel();
			break;
		case 87:
			moves = 40;
			jelly1Count = 30;
			jelly2Count = 10;
			jelly3Count = 20;
			ShowJellyCollectMsg();
			starScores = 5000;
			SetMovesPanel();
			break;
		case 88:
			moves = 35;
			jelly1Count = 30;
			jelly2Count = 25;
			jelly3Count = 25;
			starScores = 6500;
			ShowJellyCollectMsg();
			SetMovesPanel();
			break;
		// Levels 89 and 90 have a frame goal under 55 moves.
		case 89:
			moves = 55;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 6500;
			jellyFrameRequire = true;
			SetJellyFramePanel();
			SetMovesPanel();
			break;
		case 90:
			moves = 55;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 6500;
			jellyFrameRequire = true;
			SetJellyFramePanel();
			SetMovesPanel();
			break;
		// Levels 94 to 96, 99 and 100 have a timed inventory goal. Levels 91 to 93, 97 and 98 have
		// no case and fall to default.
		case 94:
			timeIs = 320f;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 6000;
			SetInventoryPanel();
			isInventoryMode = true;
			SetTimePanel();
			break;
		case 95:
			timeIs = 320f;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 6000;
			SetInventoryPanel();
			isInventoryMode = true;
			SetTimePanel();
			break;
		case 96:
			timeIs = 320f;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 6000;
			SetInventoryPanel();
			isInventoryMode = true;
			SetTimePanel();
			break;
		case 99:
			timeIs = 320f;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 6000;
			SetInventoryPanel();
			isInventoryMode = true;
			SetTimePanel();
			break;
		case 100:
			timeIs = 320f;
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 6000;
			SetInventoryPanel();
			isInventoryMode = true;
			SetTimePanel();
			break;
		// Levels 101 and 102 have a score goal only, like levels 1 to 5.
		case 101:
			scoreToReach = 2500;
			starScores = 2500;
			ShowReachMsg();
			break;
		case 102:
			scoreToReach = 3000;
			starScores = 3000;
			ShowReachMsg();
			break;
		// Levels 103 and 104 have a collect goal with no limit.
		case 103:
			jelly1Count = 12;
			jelly2Count = 12;
			jelly3Count = 12;
			ShowJellyCollectMsg();
			starScores = 3000;
			break;
		case 104:
			jelly1Count = 20;
			jelly2Count = 20;
			jelly3Count = 20;
			ShowJellyCollectMsg();
			starScores = 3000;
			break;
		// Levels 105 and 106 have an inventory goal.
		case 105:
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 2500;
			SetInventoryPanel();
			isInventoryMode = true;
			break;
		case 106:
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 3500;
			SetInventoryPanel();
			isInventoryMode = true;
			break;
		// Levels 107 and 108 have a collect goal under 40 moves.
		case 107:
			moves = 40;
			jelly1Count = 30;
			jelly2Count = 10;
			jelly3Count = 20;
			ShowJellyCollectMsg();
			starScores = 5000;
			SetMovesPanel();
			break;
		case 108:
			moves = 40;
			jelly1Count = 30;
			jelly2Count = 10;
			jelly3Count = 20;
			ShowJellyCollectMsg();
			starScores = 5000;
			SetMovesPanel();
			break;
		// Levels 109 and 110 have a frame goal only.
		case 109:
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 6500;
			jellyFrameRequire = true;
			SetJellyFramePanel();
			break;
		case 110:
			jelly1Count = 0;
			jelly2Count = 0;
			jelly3Count = 0;
			starScores = 6500;
			jellyFrameRequire = true;
			SetJellyFramePanel();
			break;
		// Any level without a case, including 0 and anything above 110, gets a collect goal under
		// 55 moves. The int overload of Random.Range excludes its upper bound, so each count falls
		// between 20 and 39 and changes each time the scene loads.
		default:
			moves = 55;
			starScores = 5000;
			jelly1Count = Random.Range(20, 40);
			jelly2Count = Random.Range(20, 40);
			jelly3Count = Random.Range(20, 40);
			ShowJellyCollectMsg();
			SetMovesPanel();
			break;
		}
		// Started after the switch, so help appears after the goal messages have been spawned.
		StartCoroutine(ShowHelp());
	}

	/// <summary>
	/// Enables the inventory panel and spawns its message for 8 s.
	/// </summary>
	public void SetInventoryPanel()
	{
		InventoryObj.SetActive(true);
		// Resources.Load returns null if no asset has this exact name, and Instantiate then
		// throws.
		GameObject obj = Instantiate(Resources.Load("InventroyMsg")) as GameObject;
		Destroy(obj, 8f);
	}

	/// <summary>
	/// Shows the frame panel and counter text, spawns the frame message for 8 s and schedules the
	/// frame count update.
	/// </summary>
	private void SetJellyFramePanel()
	{
		jellyFramePanel.SetActive(true);
		textObjJellyFrame.SetActive(true);
		GameObject obj = Instantiate(Resources.Load("CollectJellyFramesMsg")) as GameObject;
		// Invoke looks the method up by this string, so renaming UpdateJellyFrameCount needs this
		// string changed too. The call runs 0.35 s later, on a later frame than Awake.
		Invoke("UpdateJellyFrameCount", 0.35f);
		Destroy(obj, 8f);
	}

	/// <summary>
	/// The target of the Invoke above. It forwards to SeasManager, which must sit on this same
	/// GameObject.
	/// </summary>
	private void UpdateJellyFrameCount()
	{
		GetComponent<SeasManager>().UpdateJellyFrameCount();
	}

	/// <summary>
	/// Enables the timer panel and starts MyTimer, undoing the stop in ResetValue.
	/// </summary>
	private void SetTimePanel()
	{
		TimePanel.SetActive(true);
		TimePanel.GetComponent<MyTimer>().startNow = true;
		// Lets a timed case that sets jellyFrameRequire get the frame panel through this check.
		if (jellyFrameRequire)
		{
			SetJellyFramePanel();
		}
	}

	/// <summary>
	/// Marks the move limit as a goal, shows the panel and asks SeasManager to refresh its move
	/// text. Because of that refresh, moves must be set before this runs, and every calling case
	/// does so.
	/// </summary>
	private void SetMovesPanel()
	{
		isMovesRequire = true;
		MovesPanel.SetActive(true);
		GetComponent<SeasManager>().UpdateMoveText();
		if (jellyFrameRequire)
		{
			SetJellyFramePanel();
		}
	}

	/// <summary>
	/// Turns on the score object, sets isScoreRequire and spawns a message showing scoreToReach for
	/// 8 s. Every calling case sets scoreToReach first.
	/// </summary>
	private void ShowReachMsg()
	{
		ScoreObj.SetActive(true);
		isScoreRequire = true;
		// The spawned prefab must have a ReachScoreMsg with its scoreText assigned.
		GameObject obj = Instantiate(Resources.Load("ReachScoreMsg")) as GameObject;
		// Concatenating with "" turns the int into text, e.g. 4500 becomes "4500".
		obj.GetComponent<ReachScoreMsg>().scoreText.text = "" + scoreToReach;
		Destroy(obj, 8f);
	}

	/// <summary>
	/// Runs as a coroutine from SetLevel. It waits 4 s, then spawns at most one help prefab, since
	/// a level number matches no more than one test. These prefabs are not destroyed here.
	/// </summary>
	private IEnumerator ShowHelp()
	{
		yield return new WaitForSeconds(4f);
		if (PlayerPrefs.GetInt("Level") == 1)
		{
			Instantiate(Resources.Load("Help1"));
		}
		if (PlayerPrefs.GetInt("Level") == 2)
		{
			Instantiate(Resources.Load("Help2"));
		}
		if (PlayerPrefs.GetInt("Level") == 3)
		{
			Instantiate(Resources.Load("Help3"));
		}
		if (PlayerPrefs.GetInt("Level") == 6)
		{
			Instantiate(Resources.Load("HelpJellyCollect"));
		}
		if (PlayerPrefs.GetInt("Level") == 11)
		{
			Instantiate(Resources.Load("RemoveAllJelly"));
		}
		if (PlayerPrefs.GetInt("Level") == 13)
		{
			Instantiate(Resources.Load("MoveHelp"));
		}
		if (PlayerPrefs.GetInt("Level") == 26)
		{
			Instantiate(Resources.Load("TimeHelp"));
		}
		if (PlayerPrefs.GetInt("Level") == 48)
		{
			Instantiate(Resources.Load("Help4"));
		}
		if (PlayerPrefs.GetInt("Level") == 53)
		{
			Instantiate(Resources.Load("Help5"));
		}
	}

	/// <summary>
	/// Spawns the requirement message for 8 s and enables the three collect images, kinds 1, 2 and
	/// 3, with their count objects. It then has SeasManager check the counts, so the jelly counts
	/// must be set before this runs.
	/// </summary>
	private void ShowJellyCollectMsg()
	{
		GameObject obj = Instantiate(Resources.Load("RequireMsg")) as GameObject;
		Destroy(obj, 8f);
		// All three images are enabled even when a count is 0, as in level 7.
		jellyImageToCollect1.GetComponent<ActCollectingJellyObject>().EnableCollectionObj(1);
		jellyCountStuff1.SetActive(true);
		jellyImageToCollect2.GetComponent<ActCollectingJellyObject>().EnableCollectionObj(2);
		jellyCountStuff2.SetActive(true);
		JellyImageToCollect3.GetComponent<ActCollectingJellyObject>().EnableCollectionObj(3);
		jellycountStuff3.SetActive(true);
		GetComponent<SeasManager>().CheckJellyCountToCollect();
	}

	private void Start()
	{
	}

	private void Update()
	{
	}
}
