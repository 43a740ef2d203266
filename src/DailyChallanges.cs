/*
 * Drives a level-select screen for levels 121 to 130. On Start it unlocks level 121 and shows or
 * hides a lock object for each of the other levels, based on the lock strings stored in
 * PlayerPrefs. Each frame, clicks are raycast from thisCamera. A Replay click sets Time.timeScale
 * back to 1, and a click on an unlocked level button saves that level and loads PlayScene after
 * one second.
 */
using System.Collections;
using UnityEngine;
public class DailyChallanges : MonoBehaviour {

    /// <summary>
    /// Only indices 2 to 10 are used, for levels 122 to 130, so the array needs at least 11
    /// entries.
    /// </summary>
    public GameObject[] levelsLocks; //blue, red etc..
    public Camera thisCamera;
    public Animator anim;
    Vector3 defaultScaleVal;
    GameObject currentObj;

    void Start()
    {
        CheckLock();
    }
    void CheckLock()
    {
        // This runs on every Start, so level 121 is always unlocked and its lock object is never
        // changed.
        PlayerPrefs.SetString("IsLevel" + 121 + "Lock", "false"); //First Level Unlocked

        for (int i = 122; i < 131; i++)
        {
            // Any value other than "false" shows the lock, including an unset key, which reads as
            // an empty string.
            if (PlayerPrefs.GetString("IsLevel" + i + "Lock") != "false")
            {
                // For example, level 125 maps to index 5.
                levelsLocks[i - 120].SetActive(true);
            }
            else
            {
                levelsLocks[i - 120].SetActive(false);
            }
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
            currentObj = null;
        }
    }
    void ClickButtonDown(GameObject hit)
    {
        if (PlayerPrefs.GetString("Sound") == "ON")
        {
            AudioSource.PlayClipAtPoint(Resources.Load("popup1") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
        }
        defaultScaleVal = hit.transform.localScale;
        hit.transform.localScale = new Vector3(defaultScaleVal.x + .2f, defaultScaleVal.y + .2f, defaultScaleVal.z);
        currentObj = hit.transform.gameObject;
    }
    //========================> Button click 
    void CheckForButtonClick()
    {
        if (Input.GetMouseButtonUp(0))
            ClickButton();

        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = thisCamera.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit, 1000))
            {
                //=========================
                Debug.Log(hit.transform.name);

                if (hit.transform.name == "Replay")
                {// Replay Button
                    ClickButtonDown(hit.transform.gameObject);
                    // This only restores normal time speed; no scene is loaded.
                    Time.timeScale = 1;
                }
                if (hit.transform.tag == "LevelBtn")
                {// Level button
                    ClickButtonDown(hit.transform.gameObject);
                    // The button's object name must be its level number; a non-numeric name throws
                    // a FormatException and stops this frame's click handling.
                    int levelToLoad = int.Parse(hit.transform.name);
                    if (PlayerPrefs.GetString("IsLevel" + levelToLoad + "Lock") == "false")
                    {
                        PlayerPrefs.SetInt("Level", levelToLoad);
                        // The level is saved before the delayed load so PlayScene can read it; a
                        // click on a locked level only plays the press feedback.
                        StartCoroutine(LoadScene("PlayScene"));
                    }
                }

            }

        }
    }
    IEnumerator LoadScene(string nameOfScene)
    {
        yield return new WaitForSeconds(1f);

        Application.LoadLevel(nameOfScene);
    }
}
