/*
 * Runs the menu screen. On start it hides the banner, requests a menu ad after a random delay,
 * scales the GUI textures to the screen, starts menu music if enabled and fades the screen in.
 * Each frame it checks for a tap on the play texture, which slides it away and loads the level
 * selection scene, and for Escape, which opens or reuses the quit panel.
 */
using UnityEngine;
using System.Collections;
using System;

public class MenuPage : MonoBehaviour
{
	public GUITexture bg;
	public GUITexture tapToPlay;
	/// <summary>
	/// Reference page size in pixels; GuiTextureSizer scales each texture by its share of this
	/// size.
	/// </summary>
	private float GUIPageWidth = 800f;
	private float GUIPageHeight = 1280f;
	public GUITexture fadeTexture;
	public GameObject[] objs;

	// Use this for initialization
	void Start (){
        HideBannerAd();
        // The ad is requested after a delay drawn from 0 to 0.45 seconds.
        StartCoroutine(ShowAds("menu",UnityEngine.Random.Range(0f,0.45f)));
		GuiTextureSizer(this.bg,800,1280);
		GuiTextureSizer(this.fadeTexture,800,1280);
		GuiTextureSizer(this.tapToPlay,537,92);

		if(PlayerPrefs.GetString("Music") == "ON"){
			LoadBgSound();
		}

		iTween.MoveTo(tapToPlay.gameObject,iTween.Hash("x",0f,"time",.5,"delay",5,"easetype","spring"));
		iTween.FadeTo(fadeTexture.gameObject,iTween.Hash("alpha",0f,"time",.5,"delay",0,"easetype","easeincubic"));
		// After one second, FadeAndLoad switches on every object in objs.
		Invoke("FadeAndLoad",1f);
	}

    private void ShowBannerAd()
    {
        if(FindObjectOfType<JAdController>())
        {
            FindObjectOfType<JAdController>().ShowBanner();
        }
    }

    private void HideBannerAd()
    {
        if(FindObjectOfType<JAdController>())
        {
            FindObjectOfType<JAdController>().HideBanner();
        }
    }

    IEnumerator ShowAds(string pageType, float betweenDelay)
    {
        yield return new WaitForSeconds (betweenDelay);
        if(FindObjectOfType<JAdController>())
        {
            FindObjectOfType<JAdController>().ShowAd(pageType);
        }
    }
	
	void FadeAndLoad(){
		for(int i=0;i<objs.Length;i++){
			objs[i].SetActive(true);	
		}
	}

	
	void LoadBgSound(){
		// Unity names a prefab instance with a "(Clone)" suffix, so an existing music object is
		// reused and moved to the camera instead of a second one being created.
		if(GameObject.Find ("MenuBgSound(Clone)")){
			GameObject bgSound = GameObject.Find ("MenuBgSound(Clone)");
			bgSound.transform.position = Camera.main.transform.position;
		}else{
			GameObject bg = Instantiate(Resources.Load("MenuBgSound")) as GameObject;
			bg.transform.position = Camera.main.transform.position;
		}
	}

	// Update is called once per frame
	void Update ()
	{
		this.ButtonClick();
	}

	void ButtonClick ()
	{
		if (this.tapToPlay.GetScreenRect ().Contains (Input.mousePosition) && Input.GetMouseButtonDown (0)) {
			if(PlayerPrefs.GetString("Sound") == "ON")
				AudioSource.PlayClipAtPoint((Resources.Load("popup1") as AudioClip),GameObject.FindWithTag ("MainCamera").transform.position);
			iTween.MoveTo(tapToPlay.gameObject,iTween.Hash("x",-1f,"time",.3f,"delay",0f,"easetype","spring"));
			StartCoroutine (this.LoadLevel ());
		}

		if(Input.GetKeyDown(KeyCode.Escape)){
			if(FindObjectOfType<QuitManager>()==null){
				Instantiate(Resources.Load("ExitPage"));
			}else{
				FindObjectOfType<QuitManager>().ExitPanel();
			}
		}

	}

	IEnumerator LoadLevel ()
	{
        // The short wait lets the tap sound and slide-out tween start before the scene changes.
        yield return new WaitForSeconds(0.12f);
		Application.LoadLevel("LevelSelection");
	}

	void GuiTextureSizer(GUITexture GUITextureName,float GUITextureWidth,float GUITextureHeight){
		// Example: the 537 by 92 play texture on a 1080 by 1920 screen becomes 1080*537/800 =
		// 724.95 by 1920*92/1280 = 138 pixels, placed at the inset origin.
		GUITextureName.pixelInset = new Rect(0f,0f,Screen.width * (GUITextureWidth/GUIPageWidth),Screen.height * (GUITextureHeight/GUIPageHeight));
	}
}
