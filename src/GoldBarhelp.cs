using UnityEngine;
using System.Collections;

/// <summary>
/// Popup with yes/No buttons. Clicks are found by raycasting from thisCamera, not through UI
/// events.
/// </summary>
public class GoldBarhelp : MonoBehaviour
{
    Timer thePauseTimer;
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
            // 7 sets bits 0-2, so after inverting, the ray hits every layer except layers 0, 1 and
            // 2.
            LayerMask layerMask = 7;
            layerMask = ~layerMask;
            // this is how we do the raycast and set it up so the raycast "hits" objects
            if (Physics.Raycast(ray, out hit, 1000, layerMask))
            {
                if (hit.transform.name == "Resume" || hit.transform.name == "Close" || hit.transform.name == "Back-To-Game")
                {
                    Debug.Log(hit.transform.name);

                }
                if (hit.transform.name == "yes")
                {
                    // The timer resumes at once. The scene change waits one second in LoadScene.
                    thePauseTimer.Resume();
                    StartCoroutine(LoadScene("LevelSelection"));
					// The click sound plays only when the "Sound" pref is exactly "ON".
					if (PlayerPrefs.GetString ("Sound") == "ON") {
						AudioSource.PlayClipAtPoint (Resources.Load("popup1") as AudioClip, GameObject.FindWithTag ("MainCamera").transform.position);
					}
                }
                if (hit.transform.name == "No")
                {

					if (PlayerPrefs.GetString ("Sound") == "ON") {
						AudioSource.PlayClipAtPoint (Resources.Load("popup1") as AudioClip, GameObject.FindWithTag ("MainCamera").transform.position);
					}
                    // The popup is removed 0.25 s later, not at once.
                    Destroy(gameObject, 0.25f);
                }


            }
        }
    }
    IEnumerator LoadScene(string nameOfScene)
    {
        yield return new WaitForSeconds(1);

        Application.LoadLevel(nameOfScene);
    }
}
