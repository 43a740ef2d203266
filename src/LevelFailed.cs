/*
 * Runs the level-failed screen. On start it takes one from the stored HeartBar count and schedules
 * an ad. Each frame it raycasts mouse presses into buttons that replay the level, go to level
 * selection or the menu, or share. A pressed button is enlarged in ClickButtonDown and restored in
 * ClickButton on release; the two share defaultScaleVal and currentObj.
 */
using UnityEngine;
using System.Collections;

public class LevelFailed : MonoBehaviour {

	public Camera thisCamera;

	Vector3 defaultScaleVal;
	GameObject currentObj;
	public Animator anim;
	void Start(){

		Invoke("ShowAds",2.1f);
		// The timestamp is saved only when the count drops from 5. For example, 5 becomes 4 and
		// NextTimer is set to now, while 4 becomes 3 with no new timestamp.
		if(PlayerPrefs.GetInt("HeartBar") == 5){
			SetLifeTime();
		}
		PlayerPrefs.SetInt("HeartBar",PlayerPrefs.GetInt("HeartBar") - 1);
	
	}


	void SetLifeTime(){
		PlayerPrefs.SetString("NextTimer" , System.DateTime.Now.ToString());
	}


	void Update () {
	
		CheckForButtonClick ();
	}


	void ClickButton(){

		if (currentObj) {

			// Reset previous object
			
			currentObj.transform.localScale = defaultScaleVal;
			
			currentObj = null;
		}
	}
	
	
	void ClickButtonDown(GameObject hit){
		
		defaultScaleVal = hit.transform.localScale;
		
		// Only x and y grow by 0.2, so a 1,1,1 button becomes 1.2,1.2,1. The original scale is
		// kept in defaultScaleVal for ClickButton to restore.
		hit.transform.localScale = new Vector3 (defaultScaleVal.x + 0.2f, defaultScaleVal.y + 0.2f, defaultScaleVal.z);
		
		currentObj = hit.transform.gameObject;
	}


	void CheckForButtonClick(){
		
		// Release is handled before press, so a scaled button is put back before a new one is
		// picked.
		if (Input.GetMouseButtonUp (0)) {
			
			ClickButton ();
		}
		
		
		if (Input.GetMouseButtonDown (0)) {
			
			
			
			Ray ray = thisCamera.ScreenPointToRay (Input.mousePosition);
			
			RaycastHit hit;
			
			LayerMask mask;
			
			
			// Value 7 sets the bits for layers 0, 1 and 2; inverting it lets the ray hit any layer
			// except those three.
			mask = 7;
			
			mask = ~mask;
			
			if (Physics.Raycast (ray, out hit,1000f,mask)) {
				
				Debug.Log(hit.transform.name);
				
				if(hit.transform.name == "Play-but"){
					ClickButtonDown(hit.transform.gameObject);
					if(PlayerPrefs.GetString ("Sound") == "ON"){
						AudioSource.PlayClipAtPoint (Resources.Load ("popup1") as AudioClip, GameObject.FindWithTag ("MainCamera").transform.position);
					}
					// LoadScene waits with WaitForSeconds, which runs on scaled time, so a time
					// scale of 0 left over from play would keep the reload from ever happening.
					Time.timeScale = 1f;
					StartCoroutine(LoadScene(Application.loadedLevelName));
					anim.SetInteger("Index",1);
				}

				if(hit.transform.name == "Close-But"){
					ClickButtonDown(hit.transform.gameObject);
					if(PlayerPrefs.GetString ("Sound") == "ON"){
						AudioSource.PlayClipAtPoint (Resources.Load ("popup1") as AudioClip, GameObject.FindWithTag ("MainCamera").transform.position);
					}
					
					Time.timeScale = 1f;
					Application.LoadLevel("LevelSelection");

					anim.SetInteger("Index",1);
				}

				if(hit.transform.name == "facebookShare"){
					ClickButtonDown(hit.transform.gameObject);
					Call7seasFBLogin("Share");
				}
				if(hit.transform.name == "Home"){
					ClickButtonDown(hit.transform.gameObject);
					if(PlayerPrefs.GetString ("Sound") == "ON"){
						AudioSource.PlayClipAtPoint (Resources.Load ("popup1") as AudioClip, GameObject.FindWithTag ("MainCamera").transform.position);
					}
					Time.timeScale = 1f;
					StartCoroutine(LoadScene("Menu"));
					anim.SetInteger("Index",1);
				}
			}
		}
	}



	public void Call7seasFBLogin(string type){

		// Share posts a message and any other type sends an app request; nothing happens when no
		// JFacebook is in the scene.
		if (type == "Share") {
		
			if(GameObject.FindObjectOfType<JFacebook>()){
				
				
				GameObject.FindObjectOfType<JFacebook>().PostMsg();
			}
			
			
		} else {
		
		
		if(GameObject.FindObjectOfType<JFacebook>()){
				
			
			GameObject.FindObjectOfType<JFacebook>().AppRequest();
		}
			
		
		}
		
		
		
	}
	
	
	
	
	
	IEnumerator LoadScene(string nameOfScene){
		
		yield return new WaitForSeconds(1f);
		
		Application.LoadLevel(nameOfScene);
		
	}

	void ShowAds(){
		// Together with the 2.1 s Invoke in Start, the ad request comes 2.1 to 2.55 s after the
		// screen opens.
		StartCoroutine (ShowAds("levelfail", Random.Range (0f, 0.45f)));
		
	}

	
	void ShowBannerAd(){
		if (GameObject.FindObjectOfType<JAdController> ()) {
			
			
			GameObject.FindObjectOfType<JAdController> ().ShowBanner ();
		}
	}
	
	void HideBannerAd(){
		if (GameObject.FindObjectOfType<JAdController> ()) {
			
			
			GameObject.FindObjectOfType<JAdController> ().HideBanner ();
		}
	}

	
	IEnumerator ShowAds(string pageType,float betweenDelay){
		yield return new WaitForSeconds (betweenDelay);
		
		if (GameObject.FindObjectOfType<JAdController> ()) {
			
			
			GameObject.FindObjectOfType<JAdController> ().ShowAd (pageType);
		}
	} 

}
