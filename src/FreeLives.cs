/*
 * Runs a free-lives page with the same tap handling as the exit page: each frame it polls the left
 * mouse button, raycasts through thisCamera and reacts to the tapped object's name, keeping "yes"
 * and "No" enlarged until release. "shareFacebook" asks JFacebook to post, "yes" resumes the Timer
 * and loads LevelSelection after one second, and "No" removes the page.
 */
using UnityEngine;
using System.Collections;

public class FreeLives : MonoBehaviour
{
	private Timer thePauseTimer;
	private Vector3 defaultScaleVal;
	private GameObject currentObj;
	public Camera thisCamera;

	
	
	// Use this for initialization
	void Start () {
		
		thePauseTimer = FindObjectOfType<Timer> ();
	}
	
	// Update is called once per frame
	void Update () {
		
		CheckForButtonClick ();
	}
	
	
	void ClickButton() {
		if (currentObj) { 
			
			currentObj.transform.localScale = defaultScaleVal;
			currentObj = null;
		}
		
	}
	
	void ClickButtonDown (GameObject hit){
		
		defaultScaleVal = hit.transform.localScale;
		
		hit.transform.localScale = new Vector3 (defaultScaleVal.x + 0.2f, defaultScaleVal.y + 0.2f, defaultScaleVal.z);
		
		currentObj = hit.transform.gameObject;
	}
	
	void CheckForButtonClick() {
		
		if(Input.GetMouseButtonUp(0)) {
			ClickButton();
		}	
		if(Input.GetMouseButtonDown(0)) {
			
			RaycastHit hit;
			Ray ray = thisCamera.ScreenPointToRay(Input.mousePosition);			
			LayerMask mask = 7;
			mask = ~mask;
			
			
			if (Physics.Raycast(ray, out hit, 1000f,mask)) {
				
				if (hit.transform.name == "Resume" || hit.transform.name == "Close" || hit.transform.name == "Back-To-Game") {
					
					Debug.Log(hit.transform.name);
				}
				if (hit.transform.name == "shareFacebook") {		
					Call7seasFBLogin("Share");    
				}
				
				if(hit.transform.name == "yes") {
					ClickButtonDown(hit.transform.gameObject);
					thePauseTimer.Resume();
					
					StartCoroutine(LoadScene("LevelSelection"));
				}
				
				if(hit.transform.name == "No") {
					ClickButtonDown(hit.transform.gameObject);
					// The 0.25 second delay keeps the enlarged button visible before the page
					// goes.
					Destroy (gameObject, 0.25f);
				}
				
			}
		}
		
		
	}
	
	
	IEnumerator LoadScene(string nameOfScene) {
		yield return new WaitForSeconds(1f);
		Application.LoadLevel(nameOfScene);
	}


	public void Call7seasFBLogin (string type)
	{
		// Any type other than "Share" sends an app request instead; nothing happens when no
		// JFacebook exists.
		if (type == "Share") {
			if (FindObjectOfType<JFacebook> ())
				FindObjectOfType<JFacebook> ().PostMsg();		
		} else {
			if (FindObjectOfType<JFacebook> ())
				FindObjectOfType<JFacebook> ().AppRequest ();		
		}
	}

	public void ByFacebook () {
		// Adds one heart with no upper bound, so 4 becomes 5.
		PlayerPrefs.SetInt("HeartBar", PlayerPrefs.GetInt("HeartBar") + 1);
	}
	
}
