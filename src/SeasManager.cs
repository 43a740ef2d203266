/*
 * Runs one level of a match board: it keeps the moves, score, gray-cell and collect-counter
 * displays up to date, using the counters held in static SeasStaticManagar fields. It also decides
 * whether the level is won or lost. Most state changes end in CheckLevelComplete, which ignores
 * every call until StartGame sets IsgameStarted two seconds after Start. A win runs in two passes
 * of LevelCompleteMsg: first a "hero" phase that spends the remaining moves, then a second pass
 * that saves stars to PlayerPrefs and spawns the completion popups from Resources. A loss goes
 * through LevelFailedMsg, which spawns its popups only when no matching clone is already in the
 * scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SeasManager : MonoBehaviour
{

    public GameObject[] jewelPref;
    public GameObject[] hidingObj;
    public TextWithDepth movesText;
    public TextWithDepth scoreText;

    /// <summary>
    /// Cached in Awake and looked up again in CheckLevelComplete before each inventory check.
    /// </summary>
    private InvintoryManager theInvintory;

    public GameObject teddyHappy;

    public int jellycount;
    public int leftJellyNow;
    public TextWithDepth jellyFrameText;
    public TextWithDepth[] jellyCount1Text;
    /// <summary>
    /// Set by AnimateJevelPref just before MoveJellyToDes starts. The MoveTo call reads this field
    /// before the coroutine's first yield, so each tween gets the target that was current when it
    /// was started.
    /// </summary>
    private GameObject pointToThrough;
    /// <summary>
    /// Reference layout size for GuiTextureSizer. A texture 640 wide on a 1920-pixel screen gets
    /// 1920 * (640 / 1280) = 960 pixels.
    /// </summary>
    private float GUIPageWidth = 1280;
    private float GUIPageHeight = 800;

    public GameObject star1, star2, star3;
    public GameObject[] CuteGirl;

    /// <summary>
    /// True while a CheckApreScore coroutine is pending, so that only one runs at a time.
    /// CheckApreScore clears it at its end.
    /// </summary>
    private bool isCheckApre;

    public GameObject[] motivationObj;
    public bool IsgameStarted;

    /// <summary>
    /// Second-pass flag for LevelCompleteMsg. isHeroCall marks that the hero phase has started, and
    /// this marks that it has finished.
    /// </summary>
    private bool isHeroFunCompleted;
    public bool isHeroCall;

    void Awake()
    {
        theInvintory = FindObjectOfType<InvintoryManager>();
    }

    // Use this for initialization
    void Start()
    {

        // Only levels below 100 are copied to the "PreLevel" key.
        if (PlayerPrefs.GetInt("Level") < 100)
        {
            PlayerPrefs.SetInt("PreLevel", PlayerPrefs.GetInt("Level"));   
        }
        // The delay lets the static move count be set before the first display refresh and fail
        // check.
        Invoke("CheckMovesText", 0.25f);
        StartCoroutine(StartGame());
    }

    private IEnumerator StartGame()
    {
        yield return new WaitForSeconds(2);
        IsgameStarted = true;
    }

    public void LostByTime()
    {
        StartCoroutine(LevelFailedMsg());
    }

    void GuiTextureSizer(GUITexture GUITextureName, float GUITextureWidth, float GUITextureHeight)
    {
        GUITextureName.pixelInset = new Rect (0, 0, Screen.width * (GUITextureWidth / GUIPageWidth), Screen.height * (GUITextureHeight / GUIPageHeight));
    }




    public void UpdateMoveText()
    {

        movesText.ChangeTextTo("" + SeasStaticManagar.moves);
        Debug.Log("Checking this");

    }

    public void UpdateJellyFrameCount()
    {
      
        CellObj[] cellObjCount = FindObjectsOfType<CellObj>();
        jellycount = 0;
        for (int i = 0; i < cellObjCount.Length; i++)
        {
            // A cell is counted when its sprite is named "cell_gray". The same count is computed
            // in CheckJelly.
            if (cellObjCount[i].transform.GetComponent<SpriteRenderer>().sprite.name == "cell_gray")
            {
                jellycount++;
            }
        }
        jellyFrameText.ChangeTextTo("" + jellycount);
    }

    public void CheckInventory()
    {
        StartCoroutine(CheckAfterDelay());
    }

    private IEnumerator CheckAfterDelay()
    {
        yield return new WaitForSeconds(1);
        // Unlike the jelly paths, this passes the real score, so it can satisfy the score target.
        CheckLevelComplete(PLayerInfo.Info.Score, false);
    }

    public void CheckMovesText()
    {
        movesText.ChangeTextTo("" + SeasStaticManagar.moves);
        // The recount runs as a coroutine, so it happens after a yield rather than inside this
        // call.
        StartCoroutine(CheckJelly(0));
        // Running out of moves counts as a loss only in levels that limit moves.
        if (SeasStaticManagar.moves <= 0 && SeasStaticManagar.isMovesRequire)
        {
            StartCoroutine(LevelFailedMsg());
        }
    }


    public IEnumerator CheckJelly(float times)
    {
        yield return new WaitForSeconds(times);
        CellObj[] cellObjCount = FindObjectsOfType<CellObj>();
        jellycount = 0;
        for (int i = 0; i < cellObjCount.Length; i++)
        {
            if (cellObjCount[i].transform.GetComponent<SpriteRenderer>().sprite.name == "cell_gray")
            {
                jellycount++;
            }
        }
        jellyFrameText.ChangeTextTo("" + jellycount);
        // CheckLevelComplete reads this count for levels where jellyFrameRequire is set.
        leftJellyNow = jellycount;
        if (jellycount <= 0)
        {
            leftJellyNow = 0;
            jellyFrameText.ChangeTextTo("" + 0);

            CheckLevelComplete(0, false);
        }
    }
    public void CheckJellyCountToCollect()
    {
        // The negatives are clamped because CheckLevelComplete tests each counter with == 0. A
        // counter decremented past zero, for example to -1, would otherwise never count as done.
        if (SeasStaticManagar.jelly1Count <= 0)
        {
            SeasStaticManagar.jelly1Count = 0;
        }
        if (SeasStaticManagar.jelly2Count <= 0)
        {
            SeasStaticManagar.jelly2Count = 0;
        }
        if (SeasStaticManagar.jelly3Count <= 0)
        {
            SeasStaticManagar.jelly3Count = 0;
        }

        // Elements 1 to 3 show the three counters, and element 0 is not written here.
        jellyCount1Text[1].ChangeTextTo("" + SeasStaticManagar.jelly1Count);
        jellyCount1Text[2].ChangeTextTo("" + SeasStaticManagar.jelly2Count);
        jellyCount1Text[3].ChangeTextTo("" + SeasStaticManagar.jelly3Count);
        // Passing 0, as CheckJelly does, leaves the score target to the score checks, so a
        // collection here wins only through the collect counts.
        CheckLevelComplete(0, false);
    }


    public void HidingObjectVisiblity(bool val)
    {
        for (int i = 0; i < hidingObj.Length; i++)
        {
            hidingObj[i].SetActive(val);
        }
    }
    private IEnumerator MoveJellyToDes(GameObject obj)
    {
        // The piece flies to the collection target for 0.8 s after a 0.1 s delay, and the shrink
        // starts at 0.7 s. AnimateJevelPref destroys the object 1 s after it spawns.
        iTween.MoveTo(obj.gameObject, iTween.Hash("x", pointToThrough.transform.position.x, "y", pointToThrough.transform.position.y, "time", 0.8, "delay", .1, "easetype", "easeOutQuint"));

        yield return new WaitForSeconds(0.7f);
        iTween.ScaleTo(obj.gameObject, iTween.Hash("x", 0f, "y", 0, "time", 1, "delay", 0, "easetype", "spring"));
    }

    public void AnimateJevelPref(int no, Vector3 pos)
    {
        // Nothing happens unless a JewelCollected object for this index exists and is active in
        // the hierarchy.
        if (GameObject.Find("JewelCollected" + no))
        {
            if (GameObject.Find("JewelCollected" + no).activeInHierarchy)
            {
                pointToThrough = GameObject.Find("JewelCollected" + no);
                GameObject obj = Instantiate(jewelPref[no]);
                obj.transform.position = pos;
                GetComponent<SeasSoundManager>().playSound(0);
                StartCoroutine(PlayCollectedSound(2, 1));
                StartCoroutine(MoveJellyToDes(obj));
                Destroy(obj, 1);
                // The target's parent must be named with an integer, or int.Parse throws. Names 1
                // to 3 decrement the matching counter, while other numbers only refresh the
                // displays.
                int val = int.Parse(pointToThrough.transform.parent.name);
                switch (val)
                {
                    case 1:
                        SeasStaticManagar.jelly1Count--;
                        break;
                    case 2:
                        SeasStaticManagar.jelly2Count--;
                        break;
                    case 3:
                        SeasStaticManagar.jelly3Count--;
                        break;
                    default:
                        break;
                }
                CheckJellyCountToCollect();
            }
        }
    }

    private IEnumerator PlayCollectedSound(int soundNo, float takeTime)
    {
        yield return new WaitForSeconds(takeTime);
        GetComponent<SeasSoundManager>().playSound(soundNo);
    }

    void EnableStars()
    {
        // The thresholds use integer division. With starScores 3000 the stars appear at 1000, 1500
        // and 3000.
        if (PLayerInfo.Info.Score >= SeasStaticManagar.starScores / 3)
        {
            star1.SetActive(true);
        }
        if (PLayerInfo.Info.Score >= SeasStaticManagar.starScores / 2)
        {
            star2.SetActive(true);
        }
        if (PLayerInfo.Info.Score >= SeasStaticManagar.starScores)
        {
            star3.SetActive(true);
        }
    }

    public void CheckScore()
    {
        scoreText.ChangeTextTo("" + PLayerInfo.Info.Score);
    }

    void EnableCuteGirl(int val)
    {
        for (int i = 0; i < CuteGirl.Length; i++)
        {
            CuteGirl[i].SetActive(false);
        }
        CuteGirl[val].SetActive(true);
    }

    void LoadMotivationObj(int no)
    {
        GameObject obj=Instantiate(motivationObj[no]);
        obj.SetActive(true);
        Destroy(obj,3.5f);
    }

    private IEnumerator CheckApreScore()
    {
        // The score is snapshotted here and the gain is compared after 3 s. With a score of 1000
        // that becomes 1400, the gain of 400 takes the +350 branch, giving sound 9 and motivation
        // object 2. Gains under 200 show nothing.
        int scoreCurrent = PLayerInfo.Info.Score;
        yield return new WaitForSeconds(3);
        if (PLayerInfo.Info.Score >= (scoreCurrent + 500))
        {
            GetComponent<SeasSoundManager>().playSound(10);
            EnableCuteGirl(2);

            LoadMotivationObj(3);
        }
        else if (PLayerInfo.Info.Score >= (scoreCurrent + 350))
        {
            GetComponent<SeasSoundManager>().playSound(9);
            EnableCuteGirl(2);
            LoadMotivationObj(2);
        }
        else if (PLayerInfo.Info.Score >= (scoreCurrent + 200))
        {
            GetComponent<SeasSoundManager>().playSound(8);
            EnableCuteGirl(2);
            LoadMotivationObj(1);
        }
        isCheckApre = false;
    }

    public void CheckLevelComplete(int score, bool chocolate)
    {
        // Until StartGame has run, the whole check is skipped, including the score text refresh.
        if (!IsgameStarted)
            return;
        if (PLayerInfo.Info)
        {
            EnableStars();
            // No score-gain check is started once the hero phase has begun.
            if (!isCheckApre && !isHeroCall)
            {
                isCheckApre = true;
                StartCoroutine(CheckApreScore());
            }
        }

        // The inventory is rechecked only after InvintoryManager reports isSet.
        if (SeasStaticManagar.isInventoryMode && FindObjectOfType<InvintoryManager>().isSet==true)
        {
            theInvintory = FindObjectOfType<InvintoryManager>();
            theInvintory.CheckInventrory();
        }
        if (PLayerInfo.Info)
        {
            scoreText.ChangeTextTo("" + PLayerInfo.Info.Score);
        }




        if (SeasStaticManagar.isScoreRequire)
        {
            // The win depends on the score passed in. With scoreToReach 5000, the call from
            // CheckAfterDelay at a score of 5200 starts LevelCompleteMsg.
            if (score >= SeasStaticManagar.scoreToReach)
            {
                Debug.Log("Not Reach this");
                Debug.Log(SeasStaticManagar.scoreToReach + "Score TO Reach Is");
                StartCoroutine(LevelCompleteMsg());
            }
        }

        // In collect mode, all three counters must be exactly zero before any sub-condition is
        // tried. Several sub-conditions can start LevelCompleteMsg at once, and isHeroCall
        // together with the clone-name checks absorbs the repeats.
        if (!SeasStaticManagar.isScoreRequire && (SeasStaticManagar.jelly1Count == 0 && SeasStaticManagar.jelly2Count == 0 && SeasStaticManagar.jelly3Count == 0))
        {
            if (!SeasStaticManagar.jellyFrameRequire && !SeasStaticManagar.isInventoryMode)
                StartCoroutine(LevelCompleteMsg());
            if (SeasStaticManagar.isInventoryMode && FindObjectOfType<InventroryObj>() == null &&FindObjectOfType<InvintoryManager>().isSet==true)
                StartCoroutine(LevelCompleteMsg());
            if (SeasStaticManagar.jellyFrameRequire && leftJellyNow <= 0)
                StartCoroutine(LevelCompleteMsg());
        }

        // A true chocolate flag completes the level whatever the level's mode.
        if (chocolate)
        {

            StartCoroutine(LevelCompleteMsg());
        }
    }
    int starIs()
    { int val = 1;
        // With starScores 3000, a score of 1600 returns 2 and 3000 or more returns 3. Anything
        // below 1500 returns 1.
        if (PLayerInfo.Info.Score >= SeasStaticManagar.starScores / 2 && PLayerInfo.Info.Score <= SeasStaticManagar.starScores)
        {
           val =2;
        }
        if (PLayerInfo.Info.Score >= SeasStaticManagar.starScores)
        {
            val = 3;
        }
        return val;
    }

    void SetStar()
    {
        // The stored stars for the level change only when this result beats them. RewardPoint is
        // set to 1 only when that improvement reaches 3 stars, and to 0 in every other case.
        int lvl=PlayerPrefs.GetInt("Level");
        int StarNow = starIs();
        print("Star is " + StarNow);
        if (PlayerPrefs.GetInt("Level" + lvl + "Stars") < StarNow)
        {
            PlayerPrefs.SetInt("Level" + lvl + "Stars",StarNow);
            if (PlayerPrefs.GetInt("Level" + lvl + "Stars") >= 3)
            {
                PlayerPrefs.SetInt("RewardPoint",1);
            }else
            {
                PlayerPrefs.SetInt("RewardPoint", 0);
            }
        }
        else
        {
            PlayerPrefs.SetInt("RewardPoint", 0);
        }
    }

    IEnumerator LevelFailedMsg()
    {
        Timer tmObj = FindObjectOfType<Timer>();
        yield return new WaitForSeconds(.75f);
        // In moves mode, NoMoreMoves is shown first and the continue page follows 4 s later. The
        // clone-name checks keep repeated calls from stacking popups and stop them from appearing
        // over a completion popup.
        if (SeasStaticManagar.isMovesRequire)
            if (GameObject.Find("NoMoreMoves(Clone)") == null && GameObject.Find("LevelCompletePop(Clone)") == null)
                Instantiate(Resources.Load("NoMoreMoves"));
        if (SeasStaticManagar.isMovesRequire)
            yield return new WaitForSeconds(4);
        if (GameObject.Find("ContinueGameHelpPage(Clone)") == null && GameObject.Find("LevelCompletePop(Clone)") == null)
        {
            Instantiate(Resources.Load("ContinueGameHelpPage"));
        }
    }

    IEnumerator LevelCompleteMsg()
    {
        // This forces a yield, so the body never runs inside the CheckLevelComplete call that
        // started it.
        yield return new WaitForSeconds(0);


        // This is the second pass, reached only through the self-restart at the end of the hero
        // phase.
        if (isHeroFunCompleted)
        {
            GetComponent<SeasSoundManager>().playSound(1);
            Timer tmObj = FindObjectOfType<Timer>();
            tmObj.Win();
            if (GameObject.Find("LevelCompletePop(Clone)") == null)
            {
                SetStar();
                HidingObjectVisiblity(false);
                Instantiate(Resources.Load("LevelCompletePop"));
            }
            yield return new WaitForSeconds(3);
            // The full LevelComplete screen follows the popup after 3 s, and only once.
            if (GameObject.Find("LevelComplete(Clone)") == null)
                Instantiate(Resources.Load("LevelComplete"));
        }
        else if(!isHeroCall)
        { if (FindObjectOfType<MyTimer>())
        {
            // The flag is raised on MyTimer if one exists in the scene.
            FindObjectOfType<MyTimer>().isCalled = true;
        }
            GetComponent<SeasSoundManager>().playSound(3);
            // The flag is set before any yield, so further starts during the hero phase match
            // neither branch and end at once.
            isHeroCall = true;     
            EnableCuteGirl(1);
            teddyHappy.SetActive(true);

            yield return new WaitForSeconds(1);

            if (SeasStaticManagar.isMovesRequire)
            {
                // The move total is captured once, and each leftover move gives one ItsHeroTime
                // spawn and one decrement, 3 s apart. With 4 moves left this takes about 12 s and
                // ends with 0 moves. Levels without a move limit always get four spawns.
                for (int i = 0, total = SeasStaticManagar.moves; i < total; i++)
                {
                    Instantiate(Resources.Load("ItsHeroTime"));
                    SeasStaticManagar.moves--;
                    movesText.ChangeTextTo("" + SeasStaticManagar.moves);
                    yield return new WaitForSeconds(3);
                }
            }
            else
            {
                for (int i = 0; i < 4; i++)
                {
                    Instantiate(Resources.Load("ItsHeroTime"));

                    yield return new WaitForSeconds(3);
                }
            }
            EnableStars();
            isHeroFunCompleted = true;
            // Now that isHeroFunCompleted is set, the restart takes the first branch and finishes
            // the level.
            StartCoroutine(LevelCompleteMsg());
        }
    }
    // Update is called once per frame
    void Update()
    {
    }
}
