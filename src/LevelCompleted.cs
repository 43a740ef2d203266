/*
 * Runs the level-complete screen. Start advances the stored Level and adds the round's score to
 * the stored total. It also credits reward points to gold bars and unlocks the next level, then
 * shows stars, an ad and a score push on timers. Each frame it polls taps like the menu pages do.
 * Replay steps Level back and reloads the current scene, and Home loads the menu. Play loads level
 * selection, may show achievement, win or rate pages, and keeps them alive through the load.
 */
using System.Collections;
using UnityEngine;

public class LevelCompleted : MonoBehaviour
{
    /// <summary>
    /// Static, so it survives scene loads; it counts finished levels since the last rate page.
    /// </summary>
    public static int rateCount = 0;
    public TextMesh rewardText;
    public TextMesh scoreText;

    public GameObject star1;
    public GameObject star2;
    public GameObject star3;

    public Camera thisCamera;

    public Animator anim;

    private Vector3 defaultScaleVal;
    GameObject currentObj;

    // Use this for initialization
    void Start()
    {

        // From here on, stored Level holds the next level's number, and UnlockLevel, ShowStar,
        // ShowAchMessage and Replay all rely on this. For example, finishing level 4 stores 5.
        PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Level") + 1);
        SetScore();
        StartCoroutine(ShowStar());

        //For unlocking levels
        UnlockLevel();

        rateCount++;

        // The ad waits a random 1.45 to 2.1 seconds.
        StartCoroutine(ShowAds("levelcom", Random.Range(1.45f, 2.1f)));
        StartCoroutine(SubmitLAndB());

    }

    /// <summary>
    /// The score push and the unlock call go out 0.25 seconds apart. Each is gated on
    /// JalvaTecGameService but sent through the object named JalvaTecAdCaller, so nothing goes out
    /// unless both exist.
    /// </summary>
    IEnumerator SubmitLAndB()//To submit the leaderboard and slowly unlock the achievemnt
    {
        if (FindObjectOfType<JalvaTecGameService>())
        {
            Call7seasGPSPushScore("Score", PlayerPrefs.GetInt("Score"));
        }

        yield return new WaitForSeconds(0.25f);
        if (FindObjectOfType<JalvaTecGameService>())
        {
            Call7seasGPSPushScore("Unlock", 0);
        }
    }
    void ShowAchMessage()
    {
        // Level is already advanced, so Level 2 means level 1 was just finished. Each flag is set
        // positive once its page is shown, so every page appears only once. DontDestroyOnLoad
        // keeps the page through the scene load that follows.
        if (PlayerPrefs.GetInt("Level") == 2 && PlayerPrefs.GetInt("Matched3") <= 0)
        {
            PlayerPrefs.SetInt("Matched3", 1);
            GameObject ach = Instantiate(Resources.Load("AchPage2")) as GameObject;
            DontDestroyOnLoad(ach);
        }
        if (PlayerPrefs.GetInt("Level") == 3 && PlayerPrefs.GetInt("Matched4") <= 0)
        {
            PlayerPrefs.SetInt("Matched4", 1);
            GameObject ach = Instantiate(Resources.Load("AchPage4")) as GameObject;
            DontDestroyOnLoad(ach);
        }
        if (PlayerPrefs.GetInt("Level") == 9 && PlayerPrefs.GetInt("Ach5") <= 0)
        {
            PlayerPrefs.SetInt("Ach5", 1);
            GameObject ach = Instantiate(Resources.Load("AchPage5")) as GameObject;
            DontDestroyOnLoad(ach);
        }
        if (PlayerPrefs.GetInt("Level") == 19 && PlayerPrefs.GetInt("Ach7") <= 0)
        {
            PlayerPrefs.SetInt("Ach7", 20);
            GameObject ach = Instantiate(Resources.Load("AchPage7")) as GameObject;
            DontDestroyOnLoad(ach);
        }

        if (PlayerPrefs.GetInt("Level") == 7 && PlayerPrefs.GetInt("Ach6") <= 0)
        {
            PlayerPrefs.SetInt("Ach6", 20);
            PlayerPrefs.SetInt("CollectedJelly", 1);
            GameObject ach = Instantiate(Resources.Load("AchPage6")) as GameObject;
            DontDestroyOnLoad(ach);
        }

    }
    void ShowBannerAd()
    {
        if (FindObjectOfType<JAdController>())
        {
            FindObjectOfType<JAdController>().ShowBanner();
        }

    }
    void HideBannerAd()
    {
        if (FindObjectOfType<JAdController>())
        {
            FindObjectOfType<JAdController>().HideBanner();
        }

    }
    IEnumerator ShowAds(string pageType, float betweenDelay)
    {
        yield return new WaitForSeconds(betweenDelay);
        if (FindObjectOfType<JAdController>())
        {
            FindObjectOfType<JAdController>().ShowAd(pageType);
        }
    }

    void SetScore()//Set the gold bar and score
    {

        // Adds this round's score to the stored total, then appends the total to the label's
        // existing text, e.g. "Score" becomes "Score 1200".
        PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + PLayerInfo.Info.Score);
        scoreText.text = scoreText.text + " " + PlayerPrefs.GetInt("Score");
        rewardText.text = rewardText.text + " " + PlayerPrefs.GetInt("RewardPoint");
        // Stored RewardPoint is credited to gold bars on every completion and is not reset here.
        PlayerPrefs.SetInt("GoldBar", PlayerPrefs.GetInt("GoldBar") + PlayerPrefs.GetInt("RewardPoint"));
    }

    void UnlockLevel()//For unlocking the next level
    {
        int level = PlayerPrefs.GetInt("Level");
        // The key comes from the advanced Level, e.g. IsLevel5Lock after finishing level 4.
        PlayerPrefs.SetString("IsLevel" + level + "Lock", "false");
    }

    IEnumerator ShowStar()
    {
        // Subtracts 1 to read the stars of the level just finished. A count outside 1 to 3 shows
        // no star.
        int level = PlayerPrefs.GetInt("Level") - 1;
        yield return new WaitForSeconds(1.1f);
        if (PlayerPrefs.GetInt("Level" + level + "Stars") == 3)
        {

            StartCoroutine(EnableAllStar());
        }
        if (PlayerPrefs.GetInt("Level" + level + "Stars") == 2)
        {
            StartCoroutine(EnableTwoStar());

        }
        if (PlayerPrefs.GetInt("Level" + level + "Stars") == 1)
        {

            EnableOneStar();
        }


    }

    /// <summary>
    /// Star 1 appears at once, the sound plays at 0.1 seconds, star 2 at 0.5 and star 3 at 1.0.
    /// EnableTwoStar starts the same way and shows star 2 at 0.6.
    /// </summary>
    IEnumerator EnableAllStar()
    {
        star1.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        if (PlayerPrefs.GetString("Sound") == "ON")
        {

            AudioSource.PlayClipAtPoint(Resources.Load("starfx3") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
        }
        yield return new WaitForSeconds(0.4f);
        star2.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.1f);

        yield return new WaitForSeconds(0.4f);
        star3.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.1f);
    }
    IEnumerator EnableTwoStar()
    {
        star1.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        if (PlayerPrefs.GetString("Sound") == "ON")
        {
            AudioSource.PlayClipAtPoint(Resources.Load("starfx2") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
        }
        yield return new WaitForSeconds(0.4f);

        yield return new WaitForSeconds(0.1f);
        star2.gameObject.SetActive(true);
    }
    void EnableOneStar()
    {
        star1.gameObject.SetActive(true);
        if (PlayerPrefs.GetString("Sound") == "ON")
        {
            AudioSource.PlayClipAtPoint(Resources.Load("starfx1") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);

        }
    }
    // Update is called once per frame
    void Update()
    {
        CheckForButtonClick();
    }

    void ClickButton()
    {
        if (currentObj)
        {
            currentObj.transform.localScale = defaultScaleVal;
            // Clearing currentObj makes a release without a matching press do nothing.
            currentObj = null;
        }
    }

    void ClickButtonDown(GameObject hit)
    {
        defaultScaleVal = hit.transform.localScale;
        hit.transform.localScale = new Vector3((defaultScaleVal.x + 0.2f), (defaultScaleVal.y + 0.2f), defaultScaleVal.z);
        currentObj = hit.transform.gameObject;
    }

    void CheckForButtonClick()
    {
        if (Input.GetMouseButtonUp(0))
        {
            ClickButton();
        }
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = thisCamera.ScreenPointToRay(Input.mousePosition);
            LayerMask mask = 1 << 2 | 1 << 1 | 1 << 0;
            mask = ~mask;
            // The mask excludes layers 0, 1 and 2, so buttons must sit on some other layer to be
            // hit.
            if (Physics.Raycast(ray, out hit, 1000f, mask))
            {
                Debug.Log(hit.transform.name);
                if (hit.transform.name == "Replay")
                {
                    ClickButtonDown(hit.transform.gameObject);
                    if (PlayerPrefs.GetString("Sound") == "ON")
                    {

                        AudioSource.PlayClipAtPoint(Resources.Load("popup1") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
                    }
                    Time.timeScale = 1;
                    // The screen stops taking taps, so a second press before the load changes nothing.
                    enabled = false;
                    // Undoes Start's advance, so the reloaded scene replays the level just
                    // finished, and the next finish advances it again.
                    PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Level") - 1);
                    StartCoroutine(LoadScene(Application.loadedLevelName));
                    anim.SetInteger("Index", 1);
                }
                if (hit.transform.name == "facebookShare")
                {
                    ClickButtonDown(hit.transform.gameObject);
                    Call7seasFBLogin("Share");
                }
                if (hit.transform.name == "Play-but")
                {
                    ClickButtonDown(hit.transform.gameObject);
                    if (PlayerPrefs.GetString("Sound") == "ON")
                    {

                        AudioSource.PlayClipAtPoint(Resources.Load("popup1") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
                    }
                    Time.timeScale = 1;
                    enabled = false;
                    ShowAchMessage();
                    StartCoroutine(LoadScene("LevelSelection"));
                    anim.SetInteger("Index", 1);
                    // Level 201 after the advance means level 200 was just finished.
                    if (PlayerPrefs.GetInt("Level") == 201)
                    {
                        GameObject requestObg = Instantiate(Resources.Load("GameWin")) as GameObject;
                        DontDestroyOnLoad(requestObg);
                    }
                    // Every fifth finish since the last prompt shows the rate page, e.g. rateCount
                    // 5 shows it and resets to 0.
                    if (rateCount >= 5)
                    {
                        GameObject requestObg = Instantiate(Resources.Load("RatePage")) as GameObject;
                        DontDestroyOnLoad(requestObg);
                        rateCount = 0;
                    }
                }
                if (hit.transform.name == "Home")
                {
                    ClickButtonDown(hit.transform.gameObject);
                    if (PlayerPrefs.GetString("Sound") == "ON")
                    {

                        AudioSource.PlayClipAtPoint(Resources.Load("popup1") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
                    }
                    Time.timeScale = 1;
                    StartCoroutine(LoadScene("Menu"));
                    anim.SetInteger("Index", 1);
                }
            }
        }
    }



    IEnumerator LoadScene(string nameOfScene)
    {
        yield return new WaitForSeconds(1);
        Application.LoadLevel(nameOfScene);

    }
    void Call7seasGPSPushScore(string type, int val)
    {
        if (GameObject.Find("JalvaTecAdCaller"))
        {
            GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasGPSPushScore(type, val);

        }
    }

    /// <summary>
    /// "Share" posts a message and any other value sends an app request. Nothing happens without a
    /// JFacebook object.
    /// </summary>
    public void Call7seasFBLogin(string type)
    {
        if (type == "Share")
        {
            if (FindObjectOfType<JFacebook>())
            {
                FindObjectOfType<JFacebook>().PostMsg();
            }
        }
        else {
            if (FindObjectOfType<JFacebook>())
            {
                FindObjectOfType<JFacebook>().AppRequest();
            }
        }
    }
}
