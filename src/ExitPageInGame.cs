/*
 * Runs an in-game exit confirmation page and asks any JAdController for a page ad shortly after
 * the page appears. Each frame it polls the left mouse button, raycasts through thisCamera and
 * acts on the tapped object's name. A press enlarges the tapped button, and the next release
 * restores it through the shared currentObj and defaultScaleVal fields. "yes" resumes the Timer,
 * takes one from HeartBar when it is above zero, hides the banner and loads LevelSelection a
 * second later, while "No" removes the page.
 */
using UnityEngine;
using System;
using System.Collections;

public class ExitPageInGame : MonoBehaviour {

	private Timer thePauseTimer;
	private Vector3 defaultScaleVal;
	private GameObject currentObj;
	public Camera thisCamera;

	void Awake ()
	{
		// ShowAds adds a random 0.45 to 0.65 seconds to this 0.45 second wait, so the ad request
		// comes 0.9 to 1.1 seconds after the page is created.
		Invoke ("ShowAds", 0.45f);
	}

	/// Shows the page ad after a short random delay.
	void ShowAds ()
	{
		StartCoroutine (ShowAds ("otherpage", UnityEngine.Random.Range (0.45f, 0.65f)));
	}
		/// Shows the ad.
		void ShowBannerAd ()
		{
				if (FindObjectOfType<JAdController> ())
						FindObjectOfType<JAdController> ().ShowBanner ();
		}

		/// Hides the banner ad if any
		void HideBannerAd ()
		{
				if (FindObjectOfType<JAdController> ())
						FindObjectOfType<JAdController> ().HideBanner ();
		}		
	
		/// Shows the ad of the given page type after a delay
		IEnumerator ShowAds (string pageType, float betweenDelay)
		{
				yield return new WaitForSeconds (betweenDelay);
				if (FindObjectOfType<JAdController> ())
						FindObjectOfType<JAdController> ().ShowAd (pageType);
		}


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
		if (PlayerPrefs.GetString ("Sound") == "ON") {		
			AudioSource.PlayClipAtPoint (Resources.Load ("popup1") as AudioClip, GameObject.FindWithTag ("MainCamera").transform.position);			
		}		
		defaultScaleVal = hit.transform.localScale;		
		// Z is kept, so a button at scale (1, 1, 1) grows to (1.2, 1.2, 1).
		hit.transform.localScale = new Vector3 (defaultScaleVal.x + 0.2f, defaultScaleVal.y + 0.2f, defaultScaleVal.z);		
		currentObj = hit.transform.gameObject;
	}
	
	public void ExitPanel ()
	{
		Destroy (this.gameObject);
	}
	
	void CheckForButtonClick() {
		
		// The release is handled before the press, so the previous button is restored with its
		// saved scale before a new press overwrites defaultScaleVal.
		if(Input.GetMouseButtonUp(0)) {
			ClickButton();
		}	
		if(Input.GetMouseButtonDown(0)) {
			
			RaycastHit hit;
			Ray ray = thisCamera.ScreenPointToRay(Input.mousePosition);			
			// 7 has bits 0, 1 and 2 set, so the inverted mask lets the ray hit every layer except
			// those three.
			LayerMask mask = 7;
			mask = ~mask;
			
			
			if (Physics.Raycast(ray, out hit, 1000f,mask)) {
				
				if (hit.transform.name == "Resume" || hit.transform.name == "Close" || hit.transform.name == "Back-To-Game") {
					
					Debug.Log(hit.transform.name);
				}
				
				if(hit.transform.name == "yes") {
					ClickButtonDown(hit.transform.gameObject);
					// The page stops taking taps, so a second "yes" before the load spends nothing.
					enabled = false;
					AudioListener.volume = 1f;
					thePauseTimer.Resume();
					
					StartCoroutine(LoadScene ("LevelSelection"));
					// Example: with HeartBar at 5, the current time is saved and the count becomes
					// 4; at 0, nothing changes.
					if (PlayerPrefs.GetInt("HeartBar") > 0)
					{
						if (PlayerPrefs.GetInt("HeartBar") == 5 )
						{
							SetLifeTime ();
						}
						PlayerPrefs.SetInt("HeartBar", PlayerPrefs.GetInt("HeartBar") - 1);    
					}
					
					HideBannerAd ();
					
				}
				
				if(hit.transform.name == "No") {
					ClickButtonDown(hit.transform.gameObject);
					Destroy (gameObject);
				}
				
			}
		}
		
		
	}
	
	void SetLifeTime ( ) {
		
		// Saves the current local time both as one string and as separate date and time fields,
		// and stores 5 under MinuteToCheck.
		PlayerPrefs.SetString("NextTimer",System.DateTime.Now.ToString() );
		PlayerPrefs.SetInt("Day", System.DateTime.Now.Day);
		PlayerPrefs.SetInt("Year", System.DateTime.Now.Year);
		PlayerPrefs.SetInt("Month", System.DateTime.Now.Month);
		PlayerPrefs.SetInt("Hour", System.DateTime.Now.Hour);
		PlayerPrefs.SetInt("Minute", System.DateTime.Now.Minute);
		PlayerPrefs.SetInt("Second", System.DateTime.Now.Second);
		PlayerPrefs.SetInt("MinuteToCheck", 5);
		
	}
	
	
	IEnumerator LoadScene(string nameOfScene) {
		yield return new WaitForSeconds(1f);
		Application.LoadLevel(nameOfScene);
	}
}
