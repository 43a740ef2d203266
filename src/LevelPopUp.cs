/*
 * Runs the level start popup. On start it animates the stars stored for the current level, swaps
 * booster icons according to their stored unlock flags and shows the banner. Each frame it
 * raycasts mouse presses into buttons: play, close, the four boosters, more games and share, each
 * with its own action. Pressed buttons are enlarged and then restored on release through
 * defaultScaleVal and currentObj. The close button and ExitPanel both set the animator's Index to
 * 1 and destroy the popup 0.55 s later.
 */
using UnityEngine;
using System.Collections;

public class LevelPopUp : MonoBehaviour {
	
	public Sprite lockSprite;
	public Sprite spoonSprite, wheelSprite , rocketSprite , colorSprite , movesSprite;
	
	public SpriteRenderer spoon, wheel , rocket , colorRen , movesRen;
	public GameObject star1, star2 , star3;
	Vector3 defaultScaleVal;
	
	
	GameObject currentObj;
	
	public Camera thisCamera;
	
	public Animator anim;

	void Start(){
	
		StartCoroutine(ShowStar());
		CheckLocks();
		ShowBannerAd();
	}
	
	void CheckLocks(){
		
		// Only the exact string false swaps in the booster sprite; a missing key reads as empty
		// and leaves the sprite set in the scene. The booster clicks compare against these
		// sprites, so an icon opens its page only while it shows its booster sprite.
		if (PlayerPrefs.GetString ("IsBooster1Unlock") == "false") {
			spoon.sprite = spoonSprite;
		}

		if (PlayerPrefs.GetString ("IsBooster2Unlock") == "false") {
			wheel.sprite = wheelSprite;
		}

		
		if (PlayerPrefs.GetString ("IsBooster3Unlock") == "false") {
			rocket.sprite = rocketSprite;
		}
		
		if (PlayerPrefs.GetString ("IsBooster4Unlock") == "false") {
			colorRen.sprite = colorSprite;
		}
	}


	IEnumerator ShowStar(){
	
		// The level is read before the 0.8 s wait. A stored star count other than 1, 2 or 3 shows
		// no star.
		int level = PlayerPrefs.GetInt ("Level");
		yield return new WaitForSeconds(0.8f);
		if (PlayerPrefs.GetInt("Level"+level+"Stars") == 3) {
			StartCoroutine(EnableAllStar());
		}
		if (PlayerPrefs.GetInt("Level"+level+"Stars") == 2) {
			StartCoroutine(EnableTwoStar());
		}
		if (PlayerPrefs.GetInt("Level"+level+"Stars") == 1) {
			EnableOneStar();
		}
	}


	/// <summary>
	/// Star 1 appears at once, the sound plays at 0.1 s, star 2 appears at 0.54 s and star 3 at
	/// 0.98 s.
	/// </summary>
	IEnumerator EnableAllStar(){
		star1.gameObject.SetActive (true);
		yield return new WaitForSeconds(0.1f);
		if (PlayerPrefs.GetString ("Sound") == "ON") {
			AudioSource.PlayClipAtPoint (Resources.Load ("starfx3") as AudioClip, GameObject.FindWithTag ("MainCamera").transform.position);
		}
		yield return new WaitForSeconds(0.34f);
		star2.gameObject.SetActive (true);
		yield return new WaitForSeconds(0.1f);
		yield return new WaitForSeconds(0.34f);
		star3.gameObject.SetActive (true);
		yield return new WaitForSeconds(0.1f);
	}
	
	/// <summary>
	/// Star 1 appears at once, the sound plays at 0.1 s and star 2 appears at 0.53 s.
	/// </summary>
	IEnumerator EnableTwoStar(){
		
		star1.gameObject.SetActive (true);
		yield return new WaitForSeconds(0.1f);
		if (PlayerPrefs.GetString ("Sound") == "ON") {
			AudioSource.PlayClipAtPoint (Resources.Load ("starfx2") as AudioClip, GameObject.FindWithTag ("MainCamera").transform.position);
		}
		yield return new WaitForSeconds(0.33f);
		star2.gameObject.SetActive (true);
		yield return new WaitForSeconds(0.1f);
		
		
		
	}
	
	void EnableOneStar(){
		
		star1.gameObject.SetActive (true);
		if (PlayerPrefs.GetString ("Sound") == "ON") {
			AudioSource.PlayClipAtPoint (Resources.Load ("starfx1") as AudioClip, GameObject.FindWithTag ("MainCamera").transform.position);
		}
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
	
	
	/// <summary>
	/// Only x and y grow by 0.2. The original scale stays in defaultScaleVal until ClickButton
	/// restores it on mouse release.
	/// </summary>
	void ClickButtonDown(GameObject hit){
		
		defaultScaleVal = hit.transform.localScale;
		
		hit.transform.localScale = new Vector3 (defaultScaleVal.x + 0.2f, defaultScaleVal.y + 0.2f, defaultScaleVal.z);
		
		currentObj = hit.transform.gameObject;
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


	/// <summary>
	/// Takes the same steps as the close button but can be called from outside. The 0.55 s delay on
	/// Destroy lets the animator run its Index 1 state before the popup is removed.
	/// </summary>
	public void ExitPanel(){
		HideBannerAd ();
		anim.SetInteger ("Index", 1);
		Destroy(gameObject,0.55f);
		if (PlayerPrefs.GetString ("Sound") == "ON") {
			AudioSource.PlayClipAtPoint (Resources.Load ("popup1") as AudioClip, GameObject.FindWithTag ("MainCamera").transform.position);
		}
	}
	void CheckForButtonClick(){
		
		if (Input.GetMouseButtonUp (0)) {
			
			ClickButton ();
		}
		
		
		if (Input.GetMouseButtonDown (0)) {

			// Presses are ignored entirely while any PanelCloseEvent object exists in the scene.
			if(GameObject.FindObjectOfType<PanelCloseEvent>()){
				return;
			}
			
			Ray ray = thisCamera.ScreenPointToRay (Input.mousePosition);
			
			RaycastHit hit;
			
			LayerMask mask;
			
			mask = 7;
			
			mask = ~mask;
			
			if (Physics.Raycast (ray, out hit, 1000f)) {
				
				Debug.Log(hit.transform.name);
				
				if(hit.transform.name == "PlayBtn"){
					ClickButtonDown(hit.transform.gameObject);
					HideBannerAd();
					anim.SetInteger("Index",1);
					// The scene change waits 0.15 s while the animator moves to Index 1 and the
					// sound starts.
					StartCoroutine(LoadScene(0.15f,"PlayScene"));
					if(PlayerPrefs.GetString ("Sound") == "ON"){
						AudioSource.PlayClipAtPoint (Resources.Load ("popup1") as AudioClip, GameObject.FindWithTag ("MainCamera").transform.position);
					}
				}
				
				if(hit.transform.name == "Close-But"){
					ClickButtonDown(hit.transform.gameObject);
					HideBannerAd();
					anim.SetInteger("Index",1);
					Destroy(gameObject,0.55f);
					if(PlayerPrefs.GetString ("Sound") == "ON"){

						AudioSource.PlayClipAtPoint (Resources.Load ("popup1") as AudioClip, GameObject.FindWithTag ("MainCamera").transform.position);
					}
				}
				
				// Each booster button acts only while its renderer shows the booster sprite set by
				// CheckLocks, compared by sprite name.
				if(hit.transform.name == "ColorRen" && colorRen.sprite.name == colorSprite.name){
					ClickButtonDown(hit.transform.gameObject);
					HideBannerAd();
					LoadPanelBooster("Booster4Page"); 
				}
				if(hit.transform.name == "Spoon" && spoon.sprite.name == spoonSprite.name){
					ClickButtonDown(hit.transform.gameObject);
					HideBannerAd();
					LoadPanelBooster("Booster1Page"); 
				}
				
				if(hit.transform.name == "Wheel" && wheel.sprite.name == wheelSprite.name){
					ClickButtonDown(hit.transform.gameObject);
					HideBannerAd();
					LoadPanelBooster("Booster2Page"); 
				}
				
				if(hit.transform.name == "Rocket" && rocket.sprite.name == rocketSprite.name){
					ClickButtonDown(hit.transform.gameObject);
					HideBannerAd();
					LoadPanelBooster("Booster3Page"); 
				}
			
				if(hit.transform.name == "moregame"){ 
						ClickButtonDown(hit.transform.gameObject);
						// The call runs 0.25 s later through Invoke, which finds the method by its
						// string name, so renaming Call7seasMoreGames would make it silently do
						// nothing.
						Invoke("Call7seasMoreGames",0.25f);
						
					}
				
				if(hit.transform.name == "facebookShare"){
					ClickButtonDown(hit.transform.gameObject);
					Call7seasFBLogin("Share");
				}
				
				
			}
		}
	}


	public void Call7seasFBLogin(string type){
		
		// Share posts a message and any other type sends an app request; both are skipped when no
		// JFacebook exists.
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
	
	void Call7seasMoreGames(){
		
		
		if(GameObject.FindObjectOfType<JAdController>()){
			
			
			GameObject.FindObjectOfType<JAdController>().ShowMoreGame();
		}
	}
	
	
	
	
	void LoadPanelBooster(string toload){
		
		// Unity adds a (Clone) suffix to the names of instantiated copies, so a page opens only
		// when none of the four booster pages is open; a second press does nothing.
		if (GameObject.Find ("Booster1Page(Clone)") == null && GameObject.Find ("Booster2Page(Clone)") == null &&
			GameObject.Find ("Booster3Page(Clone)") == null && GameObject.Find ("Booster4Page(Clone)") == null) {
			Instantiate (Resources.Load(toload)); 
		}
		
	}
	
	
	/// <summary>
	/// WaitForSeconds uses scaled time. At a time scale of 0.5 the 0.15 s wait lasts 0.3 s, and at
	/// 0 the load never happens.
	/// </summary>
	IEnumerator LoadScene(float val,string nameOfScene){
		
		yield return new WaitForSeconds(val);
		
		Application.LoadLevel(nameOfScene);
		
	}
}
