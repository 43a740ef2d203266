/*
 * Runs the heart shop panel. Each mouse press is raycast from the given camera and routed by the
 * hit object's name to close the panel, buy hearts with gold, share, or close without buying.
 * Purchases write GoldBar and HeartBar to PlayerPrefs, and UpdateText then refreshes any
 * CameraScroller or GoldbarPanel in the scene. A pressed button is enlarged on press and restored
 * on release through the shared currentObj and defaultScaleVal fields.
 */
using UnityEngine;

public class HeartStore : MonoBehaviour
{
    Timer thePauseTimer;
    public Animator Anim;
     /// <summary>
     /// Scale of the pressed button before it was enlarged, put back on mouse release.
     /// </summary>
     Vector3 defaultScaleVal;
     GameObject currentObj;
    public Camera thisCamera;
    public GameObject AddHeart35;
    public GameObject addHeart9;
    // Use this for initialization
    void Start()
    {
        thePauseTimer = FindObjectOfType<Timer>();
        UpdateText();
    }


    // Update is called once per frame
    void Update()
    {
        CheckForButtonClick();
    }
    /// <summary>
    /// Restores the pressed button, if any, and forgets it, so a release with nothing pressed does
    /// nothing.
    /// </summary>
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

		if (PlayerPrefs.GetString ("Sound") == "ON") {
			AudioSource.PlayClipAtPoint (Resources.Load ("popup1") as AudioClip, GameObject.FindWithTag ("MainCamera").transform.position);
		}
        defaultScaleVal = hit.transform.localScale;
        // Grows x and y by 0.2 each and leaves z unchanged, so a scale of 1 becomes 1.2.
        hit.transform.localScale = new Vector3(defaultScaleVal.x + 0.2f, defaultScaleVal.y +0.2f, defaultScaleVal.z);
        currentObj = hit.transform.gameObject;
    }
    public void ExitPanel()
    {
        Anim.SetInteger("Index", 1);
        // The delay leaves time for the animator state set above to play before the panel is
        // removed.
        Destroy(gameObject, 0.58f);
    }
    void CheckForButtonClick()
    {
        // Release is handled before press, so a button released in this frame is restored before
        // any new hit is processed.
        if (Input.GetMouseButtonUp(0))
        {
            ClickButton();
        }
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            // this is how we create a raycast from the point that we click on the screen
            Ray ray = thisCamera.ScreenPointToRay(Input.mousePosition);
            LayerMask layerMask = 7;
            // 7 has bits 0, 1 and 2 set, so the inverted mask lets the ray hit every layer except
            // those three.
            layerMask = ~layerMask;
            // this is how we do the raycast and set it up so the raycast "hits" objects
            if (Physics.Raycast(ray, out hit,1000,layerMask))
            {
                if (hit.transform.name == "Resume" || hit.transform.name == "Close" || hit.transform.name == "Close-But")
                {
                    ClickButtonDown(hit.transform.gameObject);
                    Debug.Log(hit.transform.name);
                    Anim.SetInteger("Index", 1);
                    Destroy(gameObject, 0.58f);

                }
                if (hit.transform.name == "yes")
                {
                    ClickButtonDown(hit.transform.gameObject);
                    thePauseTimer.Resume();
                }
                if (hit.transform.name == "shareOnFacebook")
                {
                    ClickButtonDown(hit.transform.gameObject);
                   Call7seasFBLogin("Share");
                }
                if (hit.transform.name == "9Button")
                {
                    ClickButtonDown(hit.transform.gameObject);
                    // Both checks must pass. With 12 gold and 3 hearts the result is 3 gold and 4
                    // hearts.
                    if (PlayerPrefs.GetInt("GoldBar") >= 9 && PlayerPrefs.GetInt("HeartBar") < 5)
                    {
                        PlayerPrefs.SetInt("GoldBar", PlayerPrefs.GetInt("GoldBar") - 9);
                        PlayerPrefs.SetInt("HeartBar", PlayerPrefs.GetInt("HeartBar") + 1);
                        GameObject thePopup = Instantiate(addHeart9) as GameObject;
                        thePopup.SetActive(true);
                        UpdateText();

                    }
                }
                if (hit.transform.name == "35Button")
                {
                    ClickButtonDown(hit.transform.gameObject);
                    // Sets hearts straight to 5 whatever the count was, so 40 gold and 4 hearts
                    // become 5 gold and 5 hearts.
                    if (PlayerPrefs.GetInt("GoldBar") >= 35 && PlayerPrefs.GetInt("HeartBar") < 5)
                    {
                        PlayerPrefs.SetInt("GoldBar", PlayerPrefs.GetInt("GoldBar") - 35);
                        GameObject thePopup = Instantiate(AddHeart35) as GameObject;
                        PlayerPrefs.SetInt("HeartBar", 5);
                        thePopup.SetActive(true);
                        UpdateText();
                    }
                }

                if (hit.transform.name == "No")
                {
                    ClickButtonDown(hit.transform.gameObject);
                    Destroy(gameObject, 0.25f);
                }


            }
        }
    }
    /// <summary>
    /// Each panel is refreshed only if one exists in the scene.
    /// </summary>
    void UpdateText()
    {
        if (FindObjectOfType<CameraScroller>())
        {
            FindObjectOfType<CameraScroller>().UpdateText();
           
        }
        if (FindObjectOfType<GoldbarPanel>())
        {
            FindObjectOfType<GoldbarPanel>().UpdateText();

        }
    }
    /// <summary>
    /// "Share" posts a message through JFacebook, and any other value sends an app request. Nothing
    /// happens when the scene has no JFacebook.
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
        else
        {

            if (FindObjectOfType<JFacebook>())
            {
                FindObjectOfType<JFacebook>().AppRequest();
            }
        }
    }
    /// <summary>
    /// Adds one heart with no check against the limit of 5 used by the gold purchases.
    /// </summary>
    public void ByFacebook()
    {
        PlayerPrefs.SetInt("HeartBar", PlayerPrefs.GetInt("HeartBar") + 1);
    }
}
