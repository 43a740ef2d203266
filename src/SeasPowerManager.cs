/*
 * Runs the in-game booster bar: it unlocks boosters at fixed levels, lets the player tap a booster
 * to select it, and fires the selected booster when the player confirms. Unlock state and stock
 * live in PlayerPrefs. An IsBoosterNUnlock value of "false" marks booster N as unlocked, and the
 * NoOf...Booster keys hold counts. Update raycasts each tap. A stocked booster sets one ifCan
 * flag, spawns a BoosterPoint marker and slides the panels, and the YesB button then calls
 * LaunchBooster, which routes to the Load method for the set flag. Every launch, and every NoB
 * cancel, goes through DestroyBoosterPoint, which removes the marker, clears all flags and slides
 * the panels back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class SeasPowerManager : MonoBehaviour
{
    public GameObject rocketPref;
    public GameObject spoonPref;
    public GameObject wheelPref;
    public Sprite lockSprite;
    public Sprite spoonSprite;
    public Sprite wheelSprite;
    public Sprite rocketSprite;
    public Sprite colorSprite;
    public Sprite movesSprite;
    public SpriteRenderer spoon;
    public SpriteRenderer wheel;
    public SpriteRenderer rocket;
    public SpriteRenderer colorRen;
    public SpriteRenderer movesRen;
    /// <summary>
    /// In the shown code at most one flag is true at a time: each selection calls ResetAllVal
    /// before setting its own flag, and every launch or cancel clears them all.
    /// </summary>
    public bool ifCanRocket, ifCanSpoon, ifCanWheel,ifCanColorMatch;
    public GameObject smashEffect, EffectForColorMatch;
    public Camera thisCamera;
    public GameObject mainpanel;
    public GameObject panel1;
    public SpriteRenderer boosterSpriteRen;
    /// <summary>
    /// Shown on boosterSpriteRen while a booster is selected, numbered like the unlock keys: 1
    /// spoon, 2 wheel, 3 rocket, 4 color.
    /// </summary>
    public Sprite booster1,booster2,booster3,booster4,booster5;
    private void Start()
    {
        // CheckBoosterLock runs first so that a booster unlocked on this level already shows its
        // real sprite when the icons are set.
        CheckBoosterLock();
        CheckLocks();
    }
    /// <summary>
    /// Unlocks booster N the first time level 5·N is reached (5, 10, 15, 20, 25). It queues the
    /// help popup, stores "false" in the unlock key so the branch never runs again, and refreshes
    /// the icons. For example, at level 10 with IsBooster2Unlock not yet "false", booster 2 is
    /// unlocked, and on any later visit to level 10 nothing happens.
    /// </summary>
    private void CheckBoosterLock()
    {
        if (PlayerPrefs.GetInt("Level") == 5 && PlayerPrefs.GetString("IsBooster1Unlock") != "false")
        {
            StartCoroutine(UnlockBooster(1));
            PlayerPrefs.SetString("IsBooster1Unlock", "false");
            CheckLocks();
        }
        if (PlayerPrefs.GetInt("Level") == 10 && PlayerPrefs.GetString("IsBooster2Unlock") != "false")
        {
            StartCoroutine(UnlockBooster(2));
            PlayerPrefs.SetString("IsBooster2Unlock", "false");
            CheckLocks();
        }
        if (PlayerPrefs.GetInt("Level") == 15 && PlayerPrefs.GetString("IsBooster3Unlock") != "false")
        {
            StartCoroutine(UnlockBooster(3));
            PlayerPrefs.SetString("IsBooster3Unlock", "false");
            CheckLocks();
        }
        if (PlayerPrefs.GetInt("Level") == 20 && PlayerPrefs.GetString("IsBooster4Unlock") != "false")
        {
            StartCoroutine(UnlockBooster(4));
            PlayerPrefs.SetString("IsBooster4Unlock", "false");
            CheckLocks();
        }
        if (PlayerPrefs.GetInt("Level") == 25 && PlayerPrefs.GetString("IsBooster5Unlock") != "false")
        {
            StartCoroutine(UnlockBooster(5));
            PlayerPrefs.SetString("IsBooster5Unlock", "false");
            CheckLocks();
        }
    }
    /// <summary>
    /// Only swaps icons to their unlocked sprite. A booster whose key is not "false" keeps whatever
    /// sprite its renderer already has.
    /// </summary>
    private void CheckLocks()
    {
        if (PlayerPrefs.GetString("IsBooster1Unlock") == "false")
        {
            spoon.sprite = spoonSprite;
        }
        if (PlayerPrefs.GetString("IsBooster2Unlock") == "false")
        {
            wheel.sprite = wheelSprite;
        }
        if (PlayerPrefs.GetString("IsBooster3Unlock") == "false")
        {
            rocket.sprite = rocketSprite;
        }
        if (PlayerPrefs.GetString("IsBooster4Unlock") == "false")
        {
            colorRen.sprite = colorSprite;
        }
        if (PlayerPrefs.GetString("IsBooster5Unlock") == "false")
        {
            movesRen.sprite = movesSprite;
        }
    }
    /// <summary>
    /// Waits four seconds, then spawns the help prefab BoosterHelp1 to BoosterHelp5 from Resources
    /// for the booster just unlocked. Values outside 1 to 5 spawn nothing.
    /// </summary>
    IEnumerator UnlockBooster(int val)
    {
        yield return new WaitForSeconds(4f);
        switch (val)
        {
            case 1:
                Instantiate(Resources.Load("BoosterHelp1"));
                break;
            case 2:
                Instantiate(Resources.Load("BoosterHelp2"));
                break;
            case 3:
                Instantiate(Resources.Load("BoosterHelp3"));
                break;
            case 4:
                Instantiate(Resources.Load("BoosterHelp4"));
                break;
            case 5:
                Instantiate(Resources.Load("BoosterHelp5"));
                break;


        }
      
    }
    /// <summary>
    /// Fires the spoon at the tapped object. Stock drops by one, the spoon and a smash effect are
    /// placed on col, and the effect is removed after one second. Because the flag is cleared, a
    /// second call does nothing until the spoon is selected again.
    /// </summary>
    public void LoadSpoonPref(GameObject col)
    {
        if (ifCanSpoon)
        {
            Debug.Log("Lauched");
            PlayerPrefs.SetInt("NoOfSpoonBooster", PlayerPrefs.GetInt("NoOfSpoonBooster") - 1);
            GetComponent<SeasSoundManager>().playSound(5);
            ifCanSpoon = false;
            GameObject spoon = Instantiate(spoonPref);
            GameObject smash = Instantiate(smashEffect);
            smash.transform.position = col.transform.position;
            Destroy(smash, 1);
            spoon.transform.position =col.transform.position;
            // SpoonShot is handed the target object itself, not just its position.
            spoon.GetComponent<SpoonMaster>().SpoonShot(col);
            DestroyBoosterPoint();

        }
    }
    /// <summary>
    /// Shared tail of every launch and of NoB: it removes the marker if present, clears all flags
    /// and lowers the panel. FindObjectOfType returns only one marker, and LoadBoosterPoint never
    /// creates a second.
    /// </summary>
    private void DestroyBoosterPoint()
    {

        if (FindObjectOfType<BoosterPoint>())
        {
            Destroy(FindObjectOfType<BoosterPoint>().gameObject);
        }
        ResetAllVal();
        TweenPanelDown("Null");

    }
    private void ResetAllVal()
    {
        ifCanColorMatch = false;
        ifCanRocket = false;
        ifCanSpoon = false;
        ifCanWheel = false;
    }
    /// <summary>
    /// Launches the rocket at the marker's column. Only x comes from pos, while y and z stay at the
    /// prefab's values. With pos (2.5, 1, 0) and a prefab at (0, -6, 0), the rocket starts at (2.5,
    /// -6, 0).
    /// </summary>
    public void LoadRocketPref(Vector3 pos)
    {
        if (ifCanRocket)
        {
            PlayerPrefs.SetInt("Booster1Used", PlayerPrefs.GetInt("Booster1Used")+1);
            PlayerPrefs.SetInt("NoOfRocketBooster", PlayerPrefs.GetInt("NoOfRocketBooster") - 1);
            GetComponent<SeasSoundManager>().playSound(7);
            Debug.Log("Lauched");
            ifCanRocket = false;
            GameObject rocket = Instantiate(rocketPref);
            rocket.transform.position = new Vector3(pos.x, rocket.transform.position.y, rocket.transform.position.z);
            DestroyBoosterPoint();


        }
    }
    /// <summary>
    /// The mirror of LoadRocketPref: the wheel keeps the prefab's x and z and takes only pos.y, so
    /// it is lined up with the marker's row instead of its column.
    /// </summary>
    public void LoadWheelPref(Vector3 pos)
    {
        if (ifCanWheel)
        {
            PlayerPrefs.SetInt("NoOfWheelBooster", PlayerPrefs.GetInt("NoOfWheelBooster") - 1);
            GetComponent<SeasSoundManager>().playSound(4);
            Debug.Log("Lauched");
            ifCanWheel = false;
            GameObject wheel = Instantiate(wheelPref);
            wheel.transform.position = new Vector3(wheel.transform.position.x, pos.y, wheel.transform.position.z);
            DestroyBoosterPoint();


        }
    }
    /// <summary>
    /// Removes every jewel with the tapped jewel's JewelType, the tapped one included, but only
    /// jewels that have a child named render. Each removed jewel gets an EffectForColorMatch at its
    /// position that lasts one second. SpawnController is enabled once the loop ends.
    /// </summary>
    public void ColorMatcher(GameObject gameobject)
    {
        if (ifCanColorMatch == true)
        {
            GetComponent<SeasSoundManager>().playSound(6);
            ifCanColorMatch = false;
            PlayerPrefs.SetInt("Booster3Used", PlayerPrefs.GetInt("Booster3Used") + 1);
            PlayerPrefs.SetInt("NoOfColorBooster",PlayerPrefs.GetInt("NoOfColorBooster")-1);
            // gameobject must carry a JewelObj. Otherwise GetComponent returns null and reading
            // jewel throws.
            int _id = gameobject.GetComponent<JewelObj>().jewel.JewelType;
            JewelObj[] go = FindObjectsOfType<JewelObj>();
            for(int i=0;i<go.Length;i++)
            {
               int _Val=  go[i].jewel.JewelType;
                if(_id ==_Val)
                {
                    if (go[i].transform.FindChild("render"))
                    {
                        GameObject g = Instantiate(EffectForColorMatch);
                        g.transform.position = go[i].transform.position;
                        Destroy(go[i].gameObject);
                        Destroy(g, 1);
                    }
                }
            }
            FindObjectOfType<SpawnController>().enabled = true;
            DestroyBoosterPoint();
        }


    }
    // Update is called once per frame
    void Update()
    {
        CheckSelection();

    }
    /// <summary>
    /// Handles a press through a 3D physics raycast of up to 1000 units from thisCamera, so only
    /// objects with colliders can be hit. The hit object's name selects the branch. The checks are
    /// separate ifs, but one hit has one name, so at most one branch runs.
    /// </summary>
    private void CheckSelection()
    {
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = thisCamera.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit, 1000))
            {
                if (hit.transform.name == "Rocket")
                {
                    // With stock the power-up is selected in place of any earlier one and the panel
                    // rises; with none an unlocked power-up offers its purchase page instead.
                    if (PlayerPrefs.GetInt("NoOfRocketBooster") >= 1)
                    {
                        ResetAllVal();
                        ifCanRocket = true;
                        TweenPanelUp("Rocket",3);
                        Debug.Log("Rocket Btn Click");
                    }
                    else
                    {
                        if (PlayerPrefs.GetString("IsBooster3Unlock") == "false")
                        {
                            LoadPanelBooster("Booster3Page");
                        }

                    }

                }
                // Arrows, which is booster 5, has no selection path. Once unlocked it only opens
                // its purchase page.
                if (hit.transform.name == "Arrows")
                {
                    Debug.Log("Loading Booster 5");
                    if (PlayerPrefs.GetString("IsBooster5Unlock") == "false")
                    {
                        LoadPanelBooster("Booster5Page");
                    }
                }
                // Same pattern as Rocket, using the spoon's stock and unlock keys and marker
                // sprite 1.
                if (hit.transform.name == "Spoon")
                {
                    if (PlayerPrefs.GetInt("NoOfSpoonBooster") >= 1)
                    {
                        ResetAllVal();
                        ifCanSpoon = true;
                        TweenPanelUp("Spoon",1);
                        Debug.Log("Spoon Btn Click");
                    }
                    else
                    {
                        if (PlayerPrefs.GetString("IsBooster1Unlock") == "false")
                        {
                            LoadPanelBooster("Booster1Page");
                        }

                    }
                }
                if (hit.transform.name == "Wheel")
                {
                    if (PlayerPrefs.GetInt("NoOfWheelBooster") >= 1)
                    {
                        ResetAllVal();
                        TweenPanelUp("Wheel",2);
                        ifCanWheel = true;
                        Debug.Log("Wheel Btn Click");
                    }
                    else
                    {
                        if (PlayerPrefs.GetString("IsBooster2Unlock") == "false")
                        {
                            LoadPanelBooster("Booster2Page");
                        }

                    }
                }
                if (hit.transform.name == "Color")
                {
                    if (PlayerPrefs.GetInt("NoOfColorBooster") >= 1)
                    {
                        ResetAllVal();
                       TweenPanelUp("Color",4);
                        ifCanColorMatch = true;
                        Debug.Log("Wheel Btn Click");
                    }
                    else
                    {
                        if (PlayerPrefs.GetString("IsBooster4Unlock") == "false")
                        {
                            LoadPanelBooster("Booster4Page");
                        }

                    }
                }
                // Confirms the selection. The gold bar panel is closed first, then LaunchBooster
                // fires whichever flag is set. With no flag set nothing launches and the marker
                // stays.
                if (hit.transform.name == "YesB")
                {
                    if (GameObject.Find("GoldBarPanel(Clone)"))
                    {
                        Destroy(GameObject.Find("GoldBarPanel(Clone)").gameObject);
                    }
                    LaunchBooster();
                }
                // Cancels. DestroyBoosterPoint also lowers the panel, removes the marker and
                // clears every flag.
                if (hit.transform.name == "NoB")
                {

                    TweenPanelDown("Null");
                    if (GameObject.Find("GoldBarPanel(Clone)"))
                    {
                        Destroy(GameObject.Find("GoldBarPanel(Clone)").gameObject);
                    }
                    DestroyBoosterPoint();

                }
            }
        }
    }
    /// <summary>
    /// Opens a purchase page only when no BoosterNPage copy is open, so repeated taps cannot stack
    /// pages. Unity names instantiated copies with a "(Clone)" suffix, which is what the Find calls
    /// match. GoldBarPanel opens with every page and is closed by YesB or NoB.
    /// </summary>
    private void LoadPanelBooster(string toload)
    {
        if (GameObject.Find("Booster1Page(Clone)") == null && GameObject.Find("Booster2Page(Clone)") == null && GameObject.Find("Booster3Page(Clone)") == null && GameObject.Find("Booster4Page(Clone)") == null && GameObject.Find("Booster5Page(Clone)") == null)
        {
            Instantiate(Resources.Load(toload));
            Instantiate(Resources.Load("GoldBarPanel"));
        }
    }
    /// <summary>
    /// Routes to the Load method of the set flag, passing BoosterPoint's static boosterPointObj or
    /// boosterPos. Each Load method ends in DestroyBoosterPoint, which clears all flags, so the
    /// later checks here are false.
    /// </summary>
    private void LaunchBooster()
    {
        if (ifCanSpoon)
        {
            LoadSpoonPref(BoosterPoint.boosterPointObj);
        }
        if (ifCanWheel)
        {
            LoadWheelPref(BoosterPoint.boosterPos);
        }
        if (ifCanRocket)
        {

            LoadRocketPref(BoosterPoint.boosterPos);
        }
        if (ifCanColorMatch)
        {
            
            ColorMatcher(BoosterPoint.boosterPointObj);
        }
    }
    /// <summary>
    /// Uses iTween to move both panels over 0.5 s after a 0.1 s delay. Here mainpanel ends at y
    /// -4.56 and panel1 at -5.72, and TweenPanelUp swaps the two heights.
    /// </summary>
    private void TweenPanelDown(string typeB)
    {

        iTween.MoveTo(mainpanel.gameObject, iTween.Hash("y", -4.56f, "time", 0.5, "delay", 0.1, "easetype", "easeOutQuint"));
        iTween.MoveTo(panel1.gameObject, iTween.Hash("y", -5.72f, "time", 0.5, "delay", 0.1, "easetype", "easeOutQuint"));
    }
    /// <summary>
    /// Creates the marker first, then raises panel1 and shows the selected booster's image.
    /// </summary>
    private void TweenPanelUp(string typeB,int val)
    {
        LoadBoosterPoint(val);
        iTween.MoveTo(mainpanel.gameObject, iTween.Hash("y", -5.72f, "time", 0.5, "delay", 0.1, "easetype", "easeOutQuint"));
        iTween.MoveTo(panel1.gameObject, iTween.Hash("y", -4.56f, "time", 0.5, "delay", 0.1, "easetype", "easeOutQuint"));
        SetBoosterImage(typeB);

    }
    /// <summary>
    /// A name that matches no case leaves the current sprite unchanged.
    /// </summary>
    private void SetBoosterImage(string ts)
    {
        switch (ts)
        {
            case "Rocket":
                boosterSpriteRen.sprite = booster3;
                break;
            case "Spoon":
                boosterSpriteRen.sprite = booster1;
                break;
            case "Wheel":
                boosterSpriteRen.sprite = booster2;
                break;
            case "Color":
                boosterSpriteRen.sprite = booster4;
                break;
        }
    }
    /// <summary>
    /// val only takes effect when a new marker is loaded from Resources. If a marker already
    /// exists, it is kept along with its sprite.
    /// </summary>
    private void LoadBoosterPoint(int val)
    {
        if (FindObjectOfType<BoosterPoint>() == null)
        {
            GameObject go = Instantiate(Resources.Load("BoosterPoint")) as GameObject;
            go.GetComponent<BoosterPoint>().SetSpriteBooster(val);
        }


    }
}
