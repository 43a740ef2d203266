/*
 * Runs an in-game popup panel that reacts to mouse clicks on 3D buttons and, 1.25 seconds after it
 * starts, spawns a gold-bar panel prefab. Each frame, Update polls the left mouse button. A press
 * casts a ray from thisCamera, enlarges the hit button and runs the action matching its object
 * name, and the release puts the button's scale back. The actions include resuming, going to level
 * selection, Facebook invite or share, closing, and spending 20 gold bars to reset moves and the
 * timer. byFacebook gives the same reward as the paid button without charging any gold bars.
 */
using System.Collections;
using UnityEngine;

public class ContinuosGame : MonoBehaviour {

    /// <summary>
    /// Found once in Start and used only by the "yes" button, which resumes the timer before
    /// leaving the scene.
    /// </summary>
    Timer thePauseTimer;
    public Animator anim;
    public Camera thisCamera;
    Vector3 defaultScaleVal;
    /// <summary>
    /// Together with defaultScaleVal, remembers the one pressed button and its scale before it
    /// grew, so the release can undo it; null means no press is waiting for release.
    /// </summary>
    GameObject currentObj;

    void Start()
    {
        thePauseTimer = FindObjectOfType<Timer>();
        // Invoke looks the method up by its name string, so renaming OpenPanelGoldBar without
        // changing this string silently stops the panel from appearing.
        Invoke("OpenPanelGoldBar", 1.25f);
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
            // Only one button is tracked at a time, so only the button from the last press is
            // restored.
            currentObj.transform.localScale = defaultScaleVal;
            currentObj = null;
        }
    }
    void ClickButtonDown(GameObject hit)
    {
        if (PlayerPrefs.GetString("Sound") == "ON")
        {
            // The clip is loaded from Resources on every press and needs an object tagged
            // MainCamera; the sound plays only when the stored "Sound" value is exactly "ON".
            AudioSource.PlayClipAtPoint(Resources.Load("popup1") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
        }
        defaultScaleVal = hit.transform.localScale;
        // Only x and y grow, for example (1, 1, 1) becomes (1.2, 1.2, 1).
        hit.transform.localScale = new Vector3(defaultScaleVal.x + .2f, defaultScaleVal.y + .2f, defaultScaleVal.z);
        currentObj = hit.transform.gameObject;
    }
    //========================> Button click 
    void CheckForButtonClick()
    {
        // The release check runs before the press check, so the button pressed earlier is shrunk
        // back before any new press is handled.
        if (Input.GetMouseButtonUp(0))
            ClickButton();

        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = thisCamera.ScreenPointToRay(Input.mousePosition);
            // 7 sets bits 0 to 2; after the inversion the 1000-unit ray can hit every layer except
            // layers 0, 1 and 2.
            LayerMask mask = 7;
            mask = ~mask;
            if (Physics.Raycast(ray, out hit, 1000, mask))
            {
                //=========================
                if (hit.transform.name == "Resume" || hit.transform.name == "Close-But" || hit.transform.name == "Back-To-Game")
                {// resume & close Button            
                    ClickButtonDown(hit.transform.gameObject);
                    Debug.Log(hit.transform.name);
                    anim.SetInteger("Index", 1);

                    //====>  Check Level Failed Panel is Open and then Open
                    if (GameObject.Find("LevelFailed(Clone)") == null)
                        Instantiate(Resources.Load("LevelFailed"));

                    if (GameObject.Find("GoldBarPanel(Clone)"))
                        Destroy(GameObject.Find("GoldBarPanel(Clone)").gameObject);

                   
                }
                if (hit.transform.name == "yes")
                {// To Scene Selection                   
                    ClickButtonDown(hit.transform.gameObject);                  
                    // The scene loads after LoadScene's one-second delay, which leaves time for
                    // the click sound and the enlarged button to show.
                    thePauseTimer.Resume();
                    StartCoroutine(LoadScene("LevelSelection"));

                    if (GameObject.Find("GoldBarPanel(Clone)"))
                        Destroy(GameObject.Find("GoldBarPanel(Clone)").gameObject);
                }
                //=====>  Hit Facebook Button to Share
                 if (hit.transform.name == "INVITE")
                {
                     ClickButtonDown(hit.transform.gameObject);
                     Call7seasFBLogin("Invite");
                }
                if (hit.transform.name == "facebookShare")
                {
                     ClickButtonDown(hit.transform.gameObject);
                     Call7seasFBLogin("Share");
                }
                if (hit.transform.name == "No")
                {
                    ClickButtonDown(hit.transform.gameObject);
                    // This panel is destroyed after 0.25 seconds, and the gold-bar panel is
                    // removed at once.
                    Destroy(gameObject, .25f);                  
                    if (GameObject.Find("GoldBarPanel(Clone)"))
                        Destroy(GameObject.Find("GoldBarPanel(Clone)").gameObject );
                }
                if (hit.transform.name == "PLAY-FOR-20-NEW")
                {
                    ClickButtonDown(hit.transform.gameObject);
                 
                    Debug.Log("Its Hit");
                    Debug.Log(PlayerPrefs.GetInt("GoldBar"));
                    // A stored value of 35 becomes 15. An unset key reads as 0, so nothing is
                    // charged and the panel stays open.
                    if (PlayerPrefs.GetInt("GoldBar") >= 20)
                    {
                        Debug.Log("Its Hit Inder");
                        Debug.Log(PlayerPrefs.GetInt("GoldBar"));
                        PlayerPrefs.SetInt("GoldBar", PlayerPrefs.GetInt("GoldBar") - 20);
                        if (FindObjectOfType<GoldbarPanel>())
                            FindObjectOfType<GoldbarPanel>().UpdateText();
                        if (SeasStaticManagar.isMovesRequire)
                        {
                            SeasStaticManagar.moves = 45;
                            // Assumes a SeasManager exists whenever moves are required; the moves
                            // count is reset to 45.
                            FindObjectOfType<SeasManager>().UpdateMoveText();
                        }
                        if (FindObjectOfType<MyTimer>())
                        {
                            // isCalled is cleared before the timer is reset.
                            FindObjectOfType<MyTimer>().isCalled = false;
                            FindObjectOfType<MyTimer>().ResetTime();
                        }
                        if (GameObject.Find("GoldBarPanel(Clone)"))
                            Destroy(GameObject.Find("GoldBarPanel(Clone)").gameObject);
                        Destroy(gameObject, .25f);  
                    }
                    

                }
            }

        }
    }
    /// <summary>
    /// Gives the same reward as the "PLAY-FOR-20-NEW" branch but charges no gold bars and gives no
    /// click feedback; it is public so other code can call it.
    /// </summary>
    public void byFacebook()
    {
        if (FindObjectOfType<GoldbarPanel>())
            FindObjectOfType<GoldbarPanel>().UpdateText();
        if (SeasStaticManagar.isMovesRequire)
        {
            SeasStaticManagar.moves = 45;
            FindObjectOfType<SeasManager>().UpdateMoveText();
        }
        if (FindObjectOfType<MyTimer>())
        {
            FindObjectOfType<MyTimer>().isCalled = false;
            FindObjectOfType<MyTimer>().ResetTime();
        }
        if (GameObject.Find("GoldBarPanel(Clone)"))
            Destroy(GameObject.Find("GoldBarPanel(Clone)").gameObject);
        Destroy(gameObject, .25f);  
    }
    void OpenPanelGoldBar()
    {
        Instantiate(Resources.Load("GoldBarPanel"));
    }
    IEnumerator LoadScene(string nameOfScene)
    {
        yield return new WaitForSeconds(1f);

        Application.LoadLevel(nameOfScene);
    }

    #region 7seasFBLogin
    /// <summary>
    /// "Share" posts a message, and any other string sends an app request; if no JFacebook object
    /// exists, nothing happens.
    /// </summary>
    public void Call7seasFBLogin(string type)
    {
       if (type == "Share")
        {
            if (FindObjectOfType<JFacebook>())
                FindObjectOfType<JFacebook>().PostMsg();       
           
        }
       else
       {
            if (FindObjectOfType<JFacebook>())
                FindObjectOfType<JFacebook>().AppRequest();            
       }
    }
    #endregion//7seasFBLogin
}
