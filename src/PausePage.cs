/*
 * Drives the pause screen. On wake it sets the sound and music buttons from the stored
 * preferences, and on start it shows a banner ad, finds the Timer and mutes all audio. Each frame
 * it raycasts taps and scales up the pressed button. The resume buttons restore the volume, resume
 * the timer and hide the banner, Replay reloads the current level, and Sound or music flips its
 * stored setting.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PausePage : MonoBehaviour {
	
		private Timer thePauseTimer;
		
	
	public Sprite soundOff;
	public Sprite musicOff;
	
	public Sprite soundOn;
	public Sprite musicOn;
   
	public SpriteRenderer  musicBtn;
	public SpriteRenderer soundBtn;
	
	Vector3 defaultScaleVal;
	GameObject currentObj;
	
	public Camera thisCamera;
	
	void Awake()
	{
	// Runs in Awake so the buttons show the right sprite before the first frame is drawn.
	CheckSound();
	CheckMusic();
		
	
	}
		
		void ShowBannerAd()
		{
if(FindObjectOfType<JAdController>())FindObjectOfType<JAdController>().ShowBanner();
		}

		void HideBannerAd()
		{
	if(FindObjectOfType<JAdController>())FindObjectOfType<JAdController>().HideBanner();
		}

		
		/// <summary>
		/// Waits betweenDelay seconds, then asks the ad controller, if one is in the scene, to show
		/// an ad for pageType.
		/// </summary>
		IEnumerator ShowAds(string pageType , float betweenDelay)
	{
		yield return new WaitForSeconds(betweenDelay);
		
		if(FindObjectOfType<JAdController>())FindObjectOfType<JAdController>().ShowAd(pageType);
	}
	// Use this for initialization
	void Start () {
			
		ShowBannerAd();
			
		thePauseTimer = FindObjectOfType<Timer>();
// Volume zero mutes every sound while paused, and the resume and Replay branches set it back to 1.
AudioListener.volume = 0;
	
	}
	
	// Update is called once per frame
	void Update () {
		CheckForButtonClick();
	}
	
	
	void SwitchSound()
	{
		// Any stored value other than ON counts as off, so the first press turns sound on.
		if(PlayerPrefs.GetString("Sound")=="ON")
		{
			
			PlayerPrefs.SetString("Sound", "OFF");
			soundBtn.sprite = soundOff;
		}else
		{
			soundBtn.sprite = soundOn;
			PlayerPrefs.SetString("Sound", "ON");
		}
	}
	void CheckSound()
	{
		if(PlayerPrefs.GetString("Sound")=="ON")
		{
				soundBtn.sprite = soundOn;
		}else
		{
			soundBtn.sprite = soundOff;
		}
	}
	
	
	
	void SwitchMusic()
	{
		if(PlayerPrefs.GetString("Music")=="ON")
		{
			musicBtn.sprite = musicOff;
			PlayerPrefs.SetString("Music", "OFF");
		}else
		{
			musicBtn.sprite = musicOn;
			PlayerPrefs.SetString("Music", "ON");
		}
	}
	
	void CheckMusic()
	{
		if(PlayerPrefs.GetString("Music")=="ON")
		{
			musicBtn.sprite = musicOn;	
		}else
		{
			musicBtn.sprite = musicOff;
		}
	}
		
	void ClickButton()
	{
		if(currentObj)
		{
			currentObj.transform.localScale = defaultScaleVal;
			currentObj = null;
		}
	}
	
	void ClickButtonDown(GameObject hit)
	{
		defaultScaleVal = hit.transform.localScale;
		hit.transform.localScale = new Vector3(defaultScaleVal.x+.2f ,defaultScaleVal.y+.2f, defaultScaleVal.z);
		currentObj = hit.transform.gameObject;
	}
	
	void CheckForButtonClick()
	{
		
		
		if (Input.GetMouseButtonUp (0))  ClickButton ();
		
		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			Ray ray = thisCamera.ScreenPointToRay (Input.mousePosition);
			if(Physics.Raycast(ray , out hit, 1000f))
			{
				if(hit.transform.name == "Resume" || hit.transform.name == "Close" || hit.transform.name == "Back-To-Game" )
				{
					ClickButtonDown(hit.transform.gameObject);
						thePauseTimer.Resume();
					Debug.Log(hit.transform.name);
						//for coming back again back to game
AudioListener.volume = 1;
// Re-reads the music setting, which may have changed while the game was paused.
FindObjectOfType<SeasMusicSound>().CheckMusic();
						HideBannerAd();
				}

				if(hit.transform.name == "Sound" )
				{
					ClickButtonDown(hit.transform.gameObject);
					SwitchSound();
				}
				if(hit.transform.name == "music" )
				{
					ClickButtonDown(hit.transform.gameObject);
					SwitchMusic();	
				}
				
				if(hit.transform.name == "Replay" )
				{
				ClickButtonDown(hit.transform.gameObject);
					AudioListener.volume = 1;
					thePauseTimer.Resume();
					Application.LoadLevel(Application.loadedLevelName);
						HideBannerAd();
					
				}
					if(hit.transform.name == "quit-level" )
				{
					ClickButtonDown(hit.transform.gameObject);
					// Instantiated copies are named with a (Clone) suffix, so this check stops a
					// second exit page from opening on repeated taps.
					if(GameObject.Find("ExitPageInGame(Clone)") == null)
					Instantiate(Resources.Load("ExitPageInGame"));
					
				}
			}
		}
	}
	
}
