using UnityEngine;
using System.Collections;

/// <summary>
/// First help page. NEXT closes it and starts the next help step.
/// </summary>
public class HeartHelpPage1 : MonoBehaviour
{
    Timer thePauseTimer;
    public Animator anim;
    public Camera thisCamera;
    // Use this for initialization
    void Start()
    {
        thePauseTimer = FindObjectOfType<Timer>();
    }


    // Update is called once per frame
    void Update()
    {
        CheckForButtonClick();
    }


    void CheckForButtonClick()
    {




        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            // this is how we create a raycast from the point that we click on the screen
            Ray ray = thisCamera.ScreenPointToRay(Input.mousePosition);
            LayerMask layerMask = 7;
            layerMask = ~layerMask;
            // this is how we do the raycast and set it up so the raycast "hits" objects
            if (Physics.Raycast(ray, out hit,1000))
            {
                if (hit.transform.name == "Resume" || hit.transform.name == "Close" || hit.transform.name == "Back-To-Game")
                {
                    Debug.Log(hit.transform.name);

                }
                if (hit.transform.name == "NEXT")
                {
					if (PlayerPrefs.GetString ("Sound") == "ON") {
							AudioSource.PlayClipAtPoint (Resources.Load ("popup1") as AudioClip, GameObject.FindWithTag ("MainCamera").transform.position);
					}
                    // The animator gets Index 1 and has the 0.25 s before Destroy to play.
                    anim.SetInteger("Index", 1);
                    // Needs a LevelSelectionHelpCont in the scene.
                    LevelSelectionHelpCont theHelpCont = FindObjectOfType<LevelSelectionHelpCont>();
                    // This coroutine runs on this component, so it stops when this object is
                    // destroyed 0.25 s later.
                    StartCoroutine(theHelpCont.OtherHelp());
                    Destroy(gameObject, 0.25f);

                }


            }
        }
    }
    /// <summary>
    /// Waits one second, then loads the scene by name.
    /// </summary>
    IEnumerator LoadScene(string nameOfScene)
    {
        yield return new WaitForSeconds(1);

        Application.LoadLevel(nameOfScene);
    }
}
