/*
 * Sets up a level's win goal and chooses which of three goal panels is visible, based on the
 * stored "Level" number. Start schedules CheckRequireMent a quarter second later. That method runs
 * one large switch that writes the goal fields (score target, star score, three jelly counts,
 * moves, time, frame and inventory flags) and then calls the panel helpers. Each helper sets the
 * active state of all three panel objects, so the last helper called in a case decides what is
 * shown. SetTimePanel and SetMovesPanel only change panels when jellyFrameRequire is already true,
 * so the order of assignments and calls inside a case matters.
 */
using UnityEngine;

public class RequiredLevelsMan : MonoBehaviour
{
	/// <summary>
	/// Panel shown on score-target levels; ShowReachMsg turns it on, and every other helper that
	/// sets panels turns it off.
	/// </summary>
	public GameObject reachScore;
	/// <summary>
	/// Panel shown on jelly-collect and jelly-frame levels; ShowJellyCollectMsg and
	/// SetJellyFramePanel both turn it on and apply identical states.
	/// </summary>
	public GameObject collectObject;
	/// <summary>
	/// Panel turned on only by SetInventoryPanel, which is called in the cases that set
	/// isInventoryMode.
	/// </summary>
	public GameObject findObject;
	/// <summary>
	/// The switch assigns this only in cases that call ShowReachMsg, and every such case assigns
	/// it; on other levels it keeps its serialized or default value.
	/// </summary>
	public int scoreToReach;
	/// <summary>
	/// Assigned in every case, including default. It can differ from scoreToReach: level 17 sets a
	/// 4500 target with 5500 here.
	/// </summary>
	public int starScores;
	/// <summary>
	/// Jelly-collect cases set all three counts. Score-only levels 1–5, 101 and 102 leave them
	/// untouched, while frame, inventory and several reach levels set them to 0. Level 7 pairs a
	/// zero third count with two counts of 5.
	/// </summary>
	public int jelly1Count;
	public int jelly2Count;
	public int jelly3Count;
	/// <summary>
	/// Written only by cases that call SetMovesPanel (and by default); other levels keep the
	/// serialized value.
	/// </summary>
	public int moves;
	/// <summary>
	/// Set true by jelly-frame levels and read by SetTimePanel and SetMovesPanel, so it must be
	/// assigned before those calls for them to show the collect panel.
	/// </summary>
	private bool jellyFrameRequire;
	/// <summary>
	/// Set true in each case that calls SetInventoryPanel.
	/// </summary>
	private bool isInventoryMode;
	/// <summary>
	/// Stored by every case that calls SetTimePanel; the cases here use values from 180 to 320.
	/// </summary>
	private float timeIs;

	private void Start()
	{
		// Invoke finds the method by its string name, so renaming CheckRequireMent without
		// changing this string stops goals and panels from being set. Until the call runs, the
		// panels keep their scene state for 0.25 seconds.
		Invoke("CheckRequireMent", 0.25f);
	}

	/// <summary>
	/// PlayerPrefs.GetInt returns 0 when "Level" is missing. Zero, like any number without a case
	/// (91–93, 97, 98 or above 110), falls through to default. Each case writes only the fields it
	/// names, so other fields keep their earlier values.
	/// </summary>
	private void CheckRequireMent()
	{
		int level = PlayerPrefs.GetInt("Level");
		switch (level)
		{
		// Levels 1–5 are score-only: target and star score are equal (500 up to 3000) and only the
		// reach panel is shown; jelly counts and moves are not touched.
		case 1:
			this.scoreToReach = 500;
			this.starScores = 500;
			this.ShowReachMsg();
			break;
		case 2:
			this.scoreToReach = 1000;
			this.starScores = 1000;
			this.ShowReachMsg();
			break;
		case 3:
			this.scoreToReach = 1500;
			this.starScores = 1500;
			this.ShowReachMsg();
			break;
		case 4:
			this.scoreToReach = 2500;
			this.starScores = 2500;
			this.ShowReachMsg();
			break;
		case 5:
			this.scoreToReach = 3000;
			this.starScores = 3000;
			this.ShowReachMsg();
			break;
		// Levels 6–10 are jelly-collect levels with no move or time limit. The collect panel is
		// shown, and assigning starScores after the helper call does not affect the panels.
		case 6:
			this.jelly1Count = 3;
			this.jelly2Count = 3;
			this.jelly3Count = 3;
			this.ShowJellyCollectMsg();
			this.starScores = 1000;
			break;
		case 7:
			this.jelly1Count = 5;
			this.jelly2Count = 5;
			this.jelly3Count = 0;
			this.starScores = 1000;
			this.ShowJellyCollectMsg();
			break;
		case 8:
			this.jelly1Count = 5;
			this.jelly2Count = 5;
			this.jelly3Count = 5;
			this.starScores = 2000;
			this.ShowJellyCollectMsg();
			break;
		case 9:
			this.jelly1Count = 10;
			this.jelly2Count = 10;
			this.jelly3Count = 10;
			this.starScores = 2500;
			this.ShowJellyCollectMsg();
			break;
		case 10:
			this.jelly1Count = 15;
			this.jelly2Count = 15;
			this.jelly3Count = 15;
			this.starScores = 2500;
			this.ShowJellyCollectMsg();
			break;
		// Frame levels zero all jelly counts, set jellyFrameRequire and show the collect panel
		// directly through SetJellyFramePanel.
		case 11:
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 3000;
			this.jellyFrameRequire = true;
			this.SetJellyFramePanel();
			break;
		case 12:
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 3000;
			this.jellyFrameRequire = true;
			this.SetJellyFramePanel();
			break;
		case 13:
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 3500;
			// Must come before SetMovesPanel below, because that call only reaches
			// SetJellyFramePanel when this flag is true. If the two lines were swapped, no panel
			// helper would change anything and the panels would stay in their scene state.
			this.jellyFrameRequire = true;
			this.moves = 35;
			this.SetMovesPanel();
			break;
		case 14:
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 4000;
			this.jellyFrameRequire = true;
			this.moves = 30;
			this.SetMovesPanel();
			break;
		case 15:
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 4000;
			this.moves = 40;
			this.jellyFrameRequire = true;
			this.SetMovesPanel();
			break;
		// Score levels with a move limit. jellyFrameRequire is still false, so SetMovesPanel
		// changes nothing and ShowReachMsg decides the panels whichever order the two are called
		// in (compare levels 16 and 17).
		case 16:
			this.scoreToReach = 4000;
			this.starScores = 4000;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.moves = 45;
			this.SetMovesPanel();
			this.ShowReachMsg();
			break;
		case 17:
			this.scoreToReach = 4500;
			this.starScores = 5500;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.ShowReachMsg();
			this.moves = 45;
			this.SetMovesPanel();
			break;
		case 18:
			this.scoreToReach = 6000;
			this.starScores = 6500;
			this.moves = 40;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.SetMovesPanel();
			this.ShowReachMsg();
			break;
		case 19:
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 8500;
			this.jellyFrameRequire = true;
			this.SetJellyFramePanel();
			break;
		// Both SetJellyFramePanel and SetMovesPanel run here. The second call repeats the same
		// panel states because jellyFrameRequire is true, giving a 55-move frame level.
		case 20:
			this.moves = 55;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.jellyFrameRequire = true;
			this.starScores = 10000;
			this.SetJellyFramePanel();
			this.SetMovesPanel();
			break;
		// Levels 21–25 combine jelly counts with a move limit; level 21 leaves kinds 2 and 3 at 0.
		case 21:
			this.moves = 30;
			this.jelly1Count = 20;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 5000;
			this.ShowJellyCollectMsg();
			this.SetMovesPanel();
			break;
		case 22:
			this.moves = 30;
			this.jelly1Count = 20;
			this.jelly2Count = 20;
			this.jelly3Count = 0;
			this.starScores = 7500;
			this.ShowJellyCollectMsg();
			this.SetMovesPanel();
			break;
		case 23:
			this.moves = 30;
			this.jelly1Count = 20;
			this.jelly2Count = 20;
			this.jelly3Count = 20;
			this.starScores = 7500;
			this.ShowJellyCollectMsg();
			this.SetMovesPanel();
			break;
		case 24:
			this.moves = 35;
			this.jelly1Count = 25;
			this.jelly2Count = 25;
			this.jelly3Count = 25;
			this.starScores = 4500;
			this.ShowJellyCollectMsg();
			this.SetMovesPanel();
			break;
		case 25:
			this.moves = 35;
			this.jelly1Count = 30;
			this.jelly2Count = 10;
			this.jelly3Count = 20;
			this.starScores = 4500;
			this.ShowJellyCollectMsg();
			this.SetMovesPanel();
			break;
		// Timed score levels: timeIs is stored, ShowReachMsg shows the reach panel, and
		// SetTimePanel leaves it in place because no frame is required.
		case 26:
			this.timeIs = 240f;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 2000;
			this.scoreToReach = 2000;
			this.ShowReachMsg();
			this.SetTimePanel();
			break;
		case 27:
			this.timeIs = 240f;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.scoreToReach = 3000;
			this.starScores = 3000;
			this.ShowReachMsg();
			this.SetTimePanel();
			break;
		// Timed frame level with the smallest stored time, 180. SetTimePanel repeats
		// SetJellyFramePanel because jellyFrameRequire was set above.
		case 28:
			this.timeIs = 180f;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 3500;
			this.jellyFrameRequire = true;
			this.SetJellyFramePanel();
			this.SetTimePanel();
			break;
		case 29:
			this.timeIs = 240f;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 3500;
			this.jellyFrameRequire = true;
			this.SetJellyFramePanel();
			this.SetTimePanel();
			break;
		// Timed collect levels 30–32 show the collect panel; jellyFrameRequire is not set, so
		// SetTimePanel does nothing.
		case 30:
			this.timeIs = 240f;
			this.jelly1Count = 10;
			this.jelly2Count = 10;
			this.jelly3Count = 10;
			this.starScores = 4500;
			this.ShowJellyCollectMsg();
			this.SetTimePanel();
			break;
		case 31:
			this.timeIs = 240f;
			this.jelly1Count = 20;
			this.jelly2Count = 10;
			this.jelly3Count = 20;
			this.starScores = 4000;
			this.ShowJellyCollectMsg();
			this.SetTimePanel();
			break;
		case 32:
			this.timeIs = 240f;
			this.jelly1Count = 20;
			this.jelly2Count = 20;
			this.jelly3Count = 20;
			this.starScores = 3500;
			this.ShowJellyCollectMsg();
			this.SetTimePanel();
			break;
		case 33:
			this.timeIs = 240f;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 3000;
			this.jellyFrameRequire = true;
			this.SetJellyFramePanel();
			this.SetTimePanel();
			break;
		case 34:
			this.timeIs = 240f;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 3000;
			this.jellyFrameRequire = true;
			this.SetJellyFramePanel();
			this.SetTimePanel();
			break;
		case 35:
			this.timeIs = 240f;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.jellyFrameRequire = true;
			this.SetJellyFramePanel();
			this.starScores = 4000;
			this.SetTimePanel();
			break;
		// Levels 36–40 are score levels with moves, and the star score is above the target; level
		// 39, for example, needs 4500 and stores 6000 as star score.
		case 36:
			this.scoreToReach = 3000;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 4000;
			this.ShowReachMsg();
			this.moves = 35;
			this.SetMovesPanel();
			break;
		case 37:
			this.scoreToReach = 4500;
			this.starScores = 5500;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.ShowReachMsg();
			this.moves = 50;
			this.SetMovesPanel();
			break;
		case 38:
			this.scoreToReach = 4000;
			this.starScores = 4500;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.ShowReachMsg();
			this.moves = 50;
			this.SetMovesPanel();
			break;
		case 39:
			this.scoreToReach = 4500;
			this.starScores = 6000;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.ShowReachMsg();
			this.moves = 55;
			this.SetMovesPanel();
			break;
		case 40:
			this.scoreToReach = 5000;
			this.starScores = 6500;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.ShowReachMsg();
			this.moves = 40;
			this.SetMovesPanel();
			break;
		// Levels 41–45 are collect levels with no moves or time assigned. Counts reach 35 for the
		// first kind, and star score reaches 10000.
		case 41:
			this.jelly1Count = 25;
			this.jelly2Count = 25;
			this.jelly3Count = 25;
			this.starScores = 5000;
			this.ShowJellyCollectMsg();
			break;
		case 42:
			this.jelly1Count = 35;
			this.jelly2Count = 15;
			this.jelly3Count = 15;
			this.starScores = 10000;
			this.ShowJellyCollectMsg();
			break;
		case 43:
			this.jelly1Count = 35;
			this.jelly2Count = 20;
			this.jelly3Count = 15;
			this.starScores = 10000;
			this.ShowJellyCollectMsg();
			break;
		case 44:
			this.jelly1Count = 35;
			this.jelly2Count = 20;
			this.jelly3Count = 20;
			this.starScores = 10000;
			this.ShowJellyCollectMsg();
			break;
		case 45:
			this.jelly1Count = 30;
			this.jelly2Count = 20;
			this.jelly3Count = 30;
			this.starScores = 5000;
			this.ShowJellyCollectMsg();
			break;
		// Levels 46–48 repeat the frame pattern of levels 11 and 12 with higher star scores.
		case 46:
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 4500;
			this.jellyFrameRequire = true;
			this.SetJellyFramePanel();
			break;
		case 47:
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 5000;
			this.jellyFrameRequire = true;
			this.SetJellyFramePanel();
			break;
		case 48:
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 5000;
			this.jellyFrameRequire = true;
			this.SetJellyFramePanel();
			break;
		// Frame levels with a move limit, where SetJellyFramePanel runs twice: directly and
		// through SetMovesPanel.
		case 49:
			this.moves = 50;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 8000;
			this.jellyFrameRequire = true;
			this.SetJellyFramePanel();
			this.SetMovesPanel();
			break;
		case 50:
			this.moves = 40;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 4000;
			this.jellyFrameRequire = true;
			this.SetJellyFramePanel();
			this.SetMovesPanel();
			break;
		// Inventory levels 51–55 show only the find panel; isInventoryMode is set after the panel
		// call, which does not read it.
		case 51:
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 2500;
			this.SetInventoryPanel();
			this.isInventoryMode = true;
			break;
		case 52:
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 2500;
			this.SetInventoryPanel();
			this.isInventoryMode = true;
			break;
		case 53:
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 3500;
			this.SetInventoryPanel();
			this.isInventoryMode = true;
			break;
		case 54:
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.SetInventoryPanel();
			this.starScores = 3500;
			this.isInventoryMode = true;
			break;
		case 55:
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.SetInventoryPanel();
			this.starScores = 3000;
			this.isInventoryMode = true;
			break;
		// Inventory levels with moves. jellyFrameRequire is false here, so SetMovesPanel leaves
		// the find panel that SetInventoryPanel showed.
		case 56:
			this.moves = 35;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 4500;
			this.SetInventoryPanel();
			this.isInventoryMode = true;
			this.SetMovesPanel();
			break;
		case 57:
			this.moves = 35;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 5000;
			this.SetInventoryPanel();
			this.isInventoryMode = true;
			this.SetMovesPanel();
			break;
		case 58:
			this.moves = 55;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 5000;
			this.SetInventoryPanel();
			this.isInventoryMode = true;
			this.SetMovesPanel();
			break;
		case 59:
			this.moves = 35;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 5000;
			this.SetInventoryPanel();
			this.isInventoryMode = true;
			this.SetMovesPanel();
			break;
		case 60:
			this.moves = 35;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 5000;
			this.SetInventoryPanel();
			this.isInventoryMode = true;
			this.SetMovesPanel();
			break;
		// Timed score levels using the same 240 value as levels 26 and 27.
		case 61:
			this.timeIs = 240f;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.scoreToReach = 3000;
			this.starScores = 3000;
			this.ShowReachMsg();
			this.SetTimePanel();
			break;
		case 62:
			this.timeIs = 240f;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.scoreToReach = 3500;
			this.starScores = 3500;
			this.ShowReachMsg();
			this.SetTimePanel();
			break;
		// Collect-with-moves levels; level 63 stores the largest star score in the switch, 15000.
		case 63:
			this.moves = 40;
			this.jelly1Count = 20;
			this.jelly2Count = 30;
			this.jelly3Count = 20;
			this.starScores = 15000;
			this.ShowJellyCollectMsg();
			this.SetMovesPanel();
			break;
		case 64:
			this.moves = 40;
			this.jelly1Count = 30;
			this.jelly2Count = 10;
			this.jelly3Count = 20;
			this.starScores = 4500;
			this.ShowJellyCollectMsg();
			this.SetMovesPanel();
			break;
		case 65:
			this.moves = 35;
			this.jelly1Count = 10;
			this.jelly2Count = 20;
			this.jelly3Count = 20;
			this.starScores = 4500;
			this.ShowJellyCollectMsg();
			this.SetMovesPanel();
			break;
		case 66:
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 4500;
			this.jellyFrameRequire = true;
			this.SetJellyFramePanel();
			break;
		case 67:
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 5000;
			this.jellyFrameRequire = true;
			this.SetJellyFramePanel();
			break;
		case 68:
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 5500;
			this.jellyFrameRequire = true;
			this.SetJellyFramePanel();
			break;
		// Frame levels 69 and 70, with times of 280 and 320.
		case 69:
			this.timeIs = 280f;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 5500;
			this.jellyFrameRequire = true;
			this.SetJellyFramePanel();
			this.SetTimePanel();
			break;
		case 70:
			this.timeIs = 320f;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 5500;
			this.jellyFrameRequire = true;
			this.SetJellyFramePanel();
			this.SetTimePanel();
			break;
		// Timed inventory levels: the find panel stays because SetTimePanel does nothing without
		// jellyFrameRequire.
		case 71:
			this.timeIs = 320f;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 5500;
			this.SetInventoryPanel();
			this.isInventoryMode = true;
			this.SetTimePanel();
			break;
		case 72:
			this.timeIs = 320f;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 6000;
			this.SetInventoryPanel();
			this.isInventoryMode = true;
			this.SetTimePanel();
			break;
		case 73:
			this.timeIs = 320f;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 6000;
			this.SetInventoryPanel();
			this.isInventoryMode = true;
			this.SetTimePanel();
			break;
		// Timed collect levels. In level 75 the starScores assignment sits between the jelly
		// counts, which changes nothing since no call comes between them.
		case 74:
			this.timeIs = 320f;
			this.jelly1Count = 10;
			this.jelly2Count = 20;
			this.jelly3Count = 20;
			this.starScores = 5500;
			this.ShowJellyCollectMsg();
			this.SetTimePanel();
			break;
		case 75:
			this.timeIs = 280f;
			this.jelly1Count = 10;
			this.jelly2Count = 20;
			this.starScores = 6000;
			this.jelly3Count = 20;
			this.ShowJellyCollectMsg();
			this.SetTimePanel();
			break;
		// Untimed frame levels 76–78, followed by timed frame levels 79 and 80.
		case 76:
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.starScores = 5500;
			this.jelly3Count = 0;
			this.jellyFrameRequire = true;
			this.SetJellyFramePanel();
			break;
		case 77:
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 6000;
			this.jellyFrameRequire = true;
			this.SetJellyFramePanel();
			break;
		case 78:
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 6500;
			this.jellyFrameRequire = true;
			this.SetJellyFramePanel();
			break;
		case 79:
			this.timeIs = 280f;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 6000;
			this.jellyFrameRequire = true;
			this.SetJellyFramePanel();
			this.SetTimePanel();
			break;
		case 80:
			this.timeIs = 280f;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 6500;
			this.jellyFrameRequire = true;
			this.SetJellyFramePanel();
			this.SetTimePanel();
			break;
		// Collect-with-moves levels 81–83, asking for up to 35 of one kind.
		case 81:
			this.moves = 35;
			this.jelly1Count = 35;
			this.jelly2Count = 20;
			this.jelly3Count = 20;
			this.starScores = 6500;
			this.ShowJellyCollectMsg();
			this.SetMovesPanel();
			break;
		case 82:
			this.moves = 55;
			this.jelly1Count = 35;
			this.jelly2Count = 30;
			this.jelly3Count = 20;
			this.starScores = 7500;
			this.ShowJellyCollectMsg();
			this.SetMovesPanel();
			break;
		case 83:
			this.moves = 50;
			this.jelly1Count = 35;
			this.jelly2Count = 30;
			this.jelly3Count = 35;
			this.starScores = 6500;
			this.ShowJellyCollectMsg();
			this.SetMovesPanel();
			break;
		// Timed score levels whose star score of 5000 is above the targets of 4000 and 4500.
		case 84:
			this.timeIs = 240f;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 5000;
			this.scoreToReach = 4000;
			this.ShowReachMsg();
			this.SetTimePanel();
			break;
		case 85:
			this.timeIs = 240f;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 5000;
			this.scoreToReach = 4500;
			this.ShowReachMsg();
			this.SetTimePanel();
			break;
		case 86:
			this.moves = 40;
			this.jelly1Count = 20;
			this.jelly2Count = 30;
			this.jelly3Count = 20;
			this.starScores = 5500;
			this.ShowJellyCollectMsg();
			this.SetMovesPanel();
			break;
		case 87:
			this.moves = 40;
			this.jelly1Count = 30;
			this.jelly2Count = 10;
			this.jelly3Count = 20;
			this.ShowJellyCollectMsg();
			this.starScores = 5000;
			this.SetMovesPanel();
			break;
		case 88:
			this.moves = 35;
			this.jelly1Count = 30;
			this.jelly2Count = 25;
			this.jelly3Count = 25;
			this.starScores = 6500;
			this.ShowJellyCollectMsg();
			this.SetMovesPanel();
			break;
		// Frame levels with 55 moves.
		case 89:
			this.moves = 55;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 6500;
			this.jellyFrameRequire = true;
			this.SetJellyFramePanel();
			this.SetMovesPanel();
			break;
		case 90:
			this.moves = 55;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 6500;
			this.jellyFrameRequire = true;
			this.SetJellyFramePanel();
			this.SetMovesPanel();
			break;
		// Levels 91–93 have no case and take the default branch; 94–96 are timed inventory levels
		// at 320.
		case 94:
			this.timeIs = 320f;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 6000;
			this.SetInventoryPanel();
			this.isInventoryMode = true;
			this.SetTimePanel();
			break;
		case 95:
			this.timeIs = 320f;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 6000;
			this.SetInventoryPanel();
			this.isInventoryMode = true;
			this.SetTimePanel();
			break;
		case 96:
			this.timeIs = 320f;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 6000;
			this.SetInventoryPanel();
			this.isInventoryMode = true;
			this.SetTimePanel();
			break;
		// Levels 97 and 98 have no case and go to default.
		case 99:
			this.timeIs = 320f;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 6000;
			this.SetInventoryPanel();
			this.isInventoryMode = true;
			this.SetTimePanel();
			break;
		case 100:
			this.timeIs = 320f;
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 6000;
			this.SetInventoryPanel();
			this.isInventoryMode = true;
			this.SetTimePanel();
			break;
		// Levels 101–110 reuse the earlier kinds: score, collect, inventory, collect with moves,
		// and frame.
		case 101:
			this.scoreToReach = 2500;
			this.starScores = 2500;
			this.ShowReachMsg();
			break;
		case 102:
			this.scoreToReach = 3000;
			this.starScores = 3000;
			this.ShowReachMsg();
			break;
		case 103:
			this.jelly1Count = 12;
			this.jelly2Count = 12;
			this.jelly3Count = 12;
			this.ShowJellyCollectMsg();
			this.starScores = 3000;
			break;
		case 104:
			this.jelly1Count = 20;
			this.jelly2Count = 20;
			this.jelly3Count = 20;
			this.ShowJellyCollectMsg();
			this.starScores = 3000;
			break;
		case 105:
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 2500;
			this.SetInventoryPanel();
			this.isInventoryMode = true;
			break;
		case 106:
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 3500;
			this.SetInventoryPanel();
			this.isInventoryMode = true;
			break;
		case 107:
			this.moves = 40;
			this.jelly1Count = 30;
			this.jelly2Count = 10;
			this.jelly3Count = 20;
			this.ShowJellyCollectMsg();
			this.starScores = 5000;
			this.SetMovesPanel();
			break;
		case 108:
			this.moves = 40;
			this.jelly1Count = 30;
			this.jelly2Count = 10;
			this.jelly3Count = 20;
			this.ShowJellyCollectMsg();
			this.starScores = 5000;
			this.SetMovesPanel();
			break;
		case 109:
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 6500;
			this.jellyFrameRequire = true;
			this.SetJellyFramePanel();
			break;
		case 110:
			this.jelly1Count = 0;
			this.jelly2Count = 0;
			this.jelly3Count = 0;
			this.starScores = 6500;
			this.jellyFrameRequire = true;
			this.SetJellyFramePanel();
			break;
		// Fallback for unlisted levels, including 0: a 55-move collect level with star score 5000.
		// Random.Range with int arguments excludes the upper bound, so each jelly count is drawn
		// separately from 20 to 39 every time this runs.
		default:
			this.moves = 55;
			this.starScores = 5000;
			this.jelly1Count = Random.Range(20, 40);
			this.jelly2Count = Random.Range(20, 40);
			this.jelly3Count = Random.Range(20, 40);
			this.ShowJellyCollectMsg();
			this.SetMovesPanel();
			break;
		}
	}

	/// <summary>
	/// Acts only on frame levels, where it reapplies the collect panel. timeIs is not used here,
	/// and on other levels the panels stay as earlier calls set them.
	/// </summary>
	private void SetTimePanel()
	{
		if (this.jellyFrameRequire)
		{
			this.SetJellyFramePanel();
		}
	}

	/// <summary>
	/// Same rule as SetTimePanel: re-shows the collect panel only when jellyFrameRequire is true
	/// and otherwise changes nothing; moves is not read.
	/// </summary>
	private void SetMovesPanel()
	{
		if (this.jellyFrameRequire)
		{
			this.SetJellyFramePanel();
		}
	}

	/// <summary>
	/// Shows only the find panel. Like every panel helper it dereferences all three inspector
	/// fields, so each must be assigned or the call throws.
	/// </summary>
	private void SetInventoryPanel()
	{
		this.collectObject.SetActive(false);
		this.reachScore.SetActive(false);
		this.findObject.SetActive(true);
	}

	/// <summary>
	/// Shows only the reach-score panel.
	/// </summary>
	private void ShowReachMsg()
	{
		this.collectObject.SetActive(false);
		this.reachScore.SetActive(true);
		this.findObject.SetActive(false);
	}

	/// <summary>
	/// Shows only the collect panel; SetJellyFramePanel sets the same three states.
	/// </summary>
	private void ShowJellyCollectMsg()
	{
		this.collectObject.SetActive(true);
		this.reachScore.SetActive(false);
		this.findObject.SetActive(false);
	}

	private void SetJellyFramePanel()
	{
		this.collectObject.SetActive(true);
		this.reachScore.SetActive(false);
		this.findObject.SetActive(false);
	}

	private void Update()
	{
	}
}
