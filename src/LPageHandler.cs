/*
 * Handles taps on a menu page by polling the mouse each frame. Polling is skipped while a store
 * page, a help page or the level popup exists. On a press it raycasts from thisCamera and
 * dispatches on the hit object's name; the pressed button grows and shrinks back on release. Play,
 * Close and Home set timeScale to 1, start the animator transition and load a scene after 1
 * second. About, settings and achievements share one panel that OpenPanel and ClosePanel slide
 * with iTween, and IsPanelOpen reads its state back from the x position.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LPageHandler : MonoBehaviour
{
    public Camera thisCamera;

    public Animator anim;

    public GameObject aboutObj;
    public GameObject settingObj;

    public GameObject achAndDailyC;
    public GameObject dailyCBtn;
    public GameObject achBtn;

    public GameObject dailyCObj;
    public GameObject achOBj;




    /// <summary>
    /// Scale the pressed button had before it was enlarged, restored on mouse release.
    /// </summary>
    Vector3 defaultScaleVal;
    /// <summary>
    /// Stays set after release, so each later release reapplies the same saved scale to this
    /// object.
    /// </summary>
    GameObject currentObj;

    void Awake()
    {
        // Runs on every load of this scene, so level 1 is unlocked even when stored data was
        // cleared.
        PlayerPrefs.SetString("IsLevel1Lock", "false"); //First Level Unlocked
    }

    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// GameObject.Find only returns active objects, so an inactive page clone does not count as
    /// open.
    /// </summary>
    public bool IsAnypageOpen()
    {
        if (GameObject.Find("StorePage(Clone)") || GameObject.Find("GoldBarHelpPage(Clone)") || GameObject.Find("HeartHelpPage(Clone)"))
        {
            return true;
        }
        else {
            return false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // While an overlay or the level popup is up, taps do not reach the buttons behind it.
        if (!IsAnypageOpen() && GameObject.Find("LevelPopUp(Clone)") == null)
        {
            CheckForButtonClick();
        }
    }

    void ClickButton()
    {
        if (currentObj)
        {
            currentObj.transform.localScale = defaultScaleVal;
        }
    }

    void ClickButtonDown(GameObject hit)
    {
        if (PlayerPrefs.GetString("Sound") == "ON")
        {

            AudioSource.PlayClipAtPoint(Resources.Load("popup1") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
        }
        defaultScaleVal = hit.transform.localScale;
        // Grows by a fixed 0.2 on x and y, not by a factor, e.g. (1, 1, 1) becomes (1.2, 1.2, 1).
        hit.transform.localScale = new Vector3((defaultScaleVal.x + 0.2f), (defaultScaleVal.y + 0.2f), defaultScaleVal.z);
        currentObj = hit.transform.gameObject;
    }

    void CheckForButtonClick()
    {
        // Release is handled before press, so a press and a release in the same frame leave the
        // new button enlarged.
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
            // Uses 3D physics, so buttons need 3D colliders. The name checks below are separate
            // ifs keyed on the hit object's name.
            if (Physics.Raycast(ray, out hit, 10000))
            {
                if (hit.transform.name == "Play-but")
                {
                    ClickButtonDown(hit.transform.gameObject);
                    // LoadScene waits with WaitForSeconds, which counts scaled time and would
                    // never finish at timeScale 0.
                    Time.timeScale = 1;
                    StartCoroutine(LoadScene(Application.loadedLevelName));
                    anim.SetInteger("Index", 1);
                }
                if (hit.transform.GetComponent<SelfCheckLock>())
                {// Level button
                    ClickButtonDown(hit.transform.gameObject);
                    if (!hit.transform.GetComponent<SelfCheckLock>().isLocked)
                    {
                        // The level button's name must be its level number, e.g. "12"; int.Parse
                        // throws on any other name. A locked button only scales up.
                        PlayerPrefs.SetInt("Level", int.Parse(hit.transform.name));
                        Instantiate(Resources.Load("LevelPopUp"));
                    }
                }
                if (hit.transform.name == "Close-But")
                {
                    ClickButtonDown(hit.transform.gameObject);
                    Time.timeScale = 1;
                    StartCoroutine(LoadScene("LevelSelection"));
                    anim.SetInteger("Index", 1);
                }

                if (hit.transform.name == "Home")
                {
                    ClickButtonDown(hit.transform.gameObject);
                    Time.timeScale = 1;
                    StartCoroutine(LoadScene("Menu"));
                    anim.SetInteger("Index", 1);
                }

                if (hit.transform.name == "Daily-Challenge-icon")
                {
                    ClickButtonDown(hit.transform.gameObject);
                    // Shows one list and hides the other. The active tab button is drawn full
                    // white and the other is dimmed to 75%.
                    dailyCObj.SetActive(true);
                    achOBj.SetActive(false);
                    dailyCBtn.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                    achBtn.GetComponent<SpriteRenderer>().color = new Color(0.75f, 0.75f, 0.75f, 1);
                }

                if (hit.transform.name == "Achievement")
                {
                    ClickButtonDown(hit.transform.gameObject);
                    dailyCObj.SetActive(false);
                    achOBj.SetActive(true);
                    achBtn.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                    dailyCBtn.GetComponent<SpriteRenderer>().color = new Color(0.75f,0.75f,0.75f, 1);
                }
                if (hit.transform.name == "moreGame")
                {
                    ClickButtonDown(hit.transform.gameObject);
                    // Called by name through Invoke after 0.25 seconds, so renaming
                    // Call7seasMoreGames breaks this without a compile error.
                    Invoke("Call7seasMoreGames", 0.25f);
                }

                if (hit.transform.name == "leadboard")//For asking leaderboard
                {
                    ClickButtonDown(hit.transform.gameObject);
                    Call7seasGPSService("ShowLead");
                }
                if (hit.transform.name == "achievement")//For asking achievement
                {
                    ClickButtonDown(hit.transform.gameObject);
                    Call7seasGPSService("ShowAch");
                }




                // The about, ach and setting buttons share one sliding panel. If the button's page
                // is already the active one, the panel toggles open or closed. Otherwise the other
                // pages are hidden, this one is shown and the panel opens. For example, with the
                // panel open on about, pressing setting swaps the content and keeps it open, and
                // pressing about again closes it.
                if (hit.transform.name == "about")
                {
                    ClickButtonDown(hit.transform.gameObject);
                    if (aboutObj.activeInHierarchy)
                    {
                        settingObj.SetActive(false);
                        achAndDailyC.SetActive(false);
                        if (IsPanelOpen())
                        {
                            ClosePanel();
                        }
                        else
                        {
                            OpenPanel();
                        }
                    }
                    else
                    {
                        settingObj.SetActive(false);
                        achAndDailyC.SetActive(false);
                        aboutObj.SetActive(true);
                        OpenPanel();
                    }
                    Debug.Log("Its Click");
                }
                if (hit.transform.name == "ach")
                {
                    ClickButtonDown(hit.transform.gameObject);
                    if (achAndDailyC.activeInHierarchy)
                    {
                        settingObj.SetActive(false);
                        aboutObj.SetActive(false);
                        if (IsPanelOpen())
                        {
                            ClosePanel();
                        }
                        else
                        {
                            OpenPanel();
                        }
                    }
                    else
                    {
                        settingObj.SetActive(false);
                        aboutObj.SetActive(false);
                        achAndDailyC.SetActive(true);
                        OpenPanel();
                    }
                    Debug.Log("Its Click");
                }

                if (hit.transform.name == "setting")
                {
                    ClickButtonDown(hit.transform.gameObject);
                    if (settingObj.activeInHierarchy)
                    {
                        aboutObj.SetActive(false);
                        achAndDailyC.SetActive(false);
                        if (IsPanelOpen())
                        {
                            ClosePanel();
                        }
                        else
                        {
                            OpenPanel();
                        }
                    }
                    else
                    {
                        settingObj.SetActive(true);
                        aboutObj.SetActive(false);
                        achAndDailyC.SetActive(false);
                        OpenPanel();
                    }
                }
                if (hit.transform.name == "Back")
                {
                           ClickButtonDown(hit.transform.gameObject);
                    ClosePanel();

                }
            }
        }
    }

    /// <summary>
    /// "ShowAch" opens achievements and any other string opens the leaderboard. Nothing happens
    /// when no JalvaTecGameService is in the scene.
    /// </summary>
    void Call7seasGPSService(string s) {
        if (s == "ShowAch")
        {
            if (FindObjectOfType<JalvaTecGameService>())
            {
                FindObjectOfType<JalvaTecGameService>().ShowAchievement();
            }
        }
        else {
            if (FindObjectOfType<JalvaTecGameService>())
            {
                FindObjectOfType<JalvaTecGameService>().ShowLeaderBoard();
            }
        }
    }
    void Call7seasMoreGames() {
        if (FindObjectOfType<JAdController>())
        {
            FindObjectOfType<JAdController>().ShowMoreGame();
        }
    }

    /// <summary>
    /// OpenPanel moves x to -3.59 and ClosePanel moves it to 0.19, so x below 0 reads as open.
    /// During a slide the answer flips as x crosses 0.
    /// </summary>
    public bool IsPanelOpen() {
        if (this.gameObject.transform.position.x < 0)
        {
            return true;
        }
        else {
            return false;
        }
    }

    /// <summary>
    /// Both banner helpers do nothing when no JAdController exists.
    /// </summary>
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


    void OpenPanel()
    {
        ShowBannerAd();
        // Removes any running tween first so the new move does not compete with an unfinished open
        // or close.
        if (GetComponent<iTween>())
        {
            Destroy(this.GetComponent<iTween>());
        }
        // Slides to x -3.59 over 1 second after a 0.1 second delay, easing out.
        iTween.MoveTo(this.gameObject, iTween.Hash("x", (-3.59f), "time", 1, "delay", 0.1, "easetype", "easeOutQuint"));


    }
    public void ClosePanel()
    {
        if (GetComponent<iTween>())
        {
            Destroy(this.GetComponent<iTween>());
        }
        iTween.MoveTo(this.gameObject, iTween.Hash("x", (0.19f), "time", 1, "delay", 0.1, "easetype", "easeOutQuint"));
        // Hides the banner that OpenPanel showed, right away rather than after the slide ends.
        HideBannerAd();

    }



    /// <summary>
    /// Waits 1 second of scaled time before loading, so callers set timeScale to 1 first.
    /// </summary>
    IEnumerator LoadScene(string nameOfScene)
    {
        yield return new WaitForSeconds(1);
        Application.LoadLevel(nameOfScene);

    }

}
