/*
 * Runs the loading screen: it shows the banner, fits the background and loading label to the
 * screen, starts menu music if enabled, and animates dots until the coroutine loads the scene
 * named Level plus the saved level number.
 */
using UnityEngine;
using System.Collections;

public class LoadingLevel : MonoBehaviour 
{
	public GUITexture bg;
	float dignWidth = 1280.0f;
	float dignHeight = 800.0f;
	public GUITexture loadingText;
	public GUIText dotText; 
	
	void Start () 
	{
		ShowBannerAd();
		bg.pixelInset = new Rect(0,0,Screen.width,Screen.height);
		SizeTo(loadingText,204.0f,42.0f);
		// Integer division: a screen 1920 pixels wide gives font size 80.
		dotText.fontSize = (Screen.width/24);
		StartCoroutine(DotText());
		if(PlayerPrefs.GetString("Music") == "ON"){
			LoadSound();
		}
	}

	void ShowBannerAd()
	{
		if(FindObjectOfType<JAdController>())
		{
			FindObjectOfType<JAdController>().ShowBanner();
		}
	}

	void HideBannerAd()
	{
		if(FindObjectOfType<JAdController>())
		{
			FindObjectOfType<JAdController>().HideBanner();
		}
	}
	
	IEnumerator ShowAds(string pageType, float betweenDelay)
	{
		yield return new WaitForSeconds(betweenDelay);
		
		if(FindObjectOfType<JAdController>())
		{
			FindObjectOfType<JAdController>().ShowAd(pageType);
		}
	}

	void LoadSound()
	{
		// Instantiate names the copy MenuBgSound(Clone), so an existing copy found by that name is
		// reused and only moved to the camera.
		if(GameObject.Find("MenuBgSound(Clone)") == null)
		{
			GameObject bgSound;
			bgSound = Instantiate(Resources.Load("MenuBgSound")) as GameObject;
			bgSound.transform.position = Camera.main.transform.position;
		} else 
		{
			GameObject.Find("MenuBgSound(Clone)").transform.position = Camera.main.transform.position;
		}
	}

	IEnumerator DotText()
	{
		dotText.text = "";
		
		yield return new WaitForSeconds(0.0f);
		
		for (int i = 0; i < 4; i++)
		{
			yield return new WaitForSeconds(0.1f);
			dotText.text = dotText.text + ".";
		}
		
		// Each pass starts a fresh pass after its four dots at 0.1 s, then waits 3 s before
		// loading. With Level 5 saved, the first pass loads Level5 about 3.4 s after Start.
		StartCoroutine(DotText());
		
		yield return new WaitForSeconds(3.0f);
		Application.LoadLevel("Level"+PlayerPrefs.GetInt("Level"));
	}

	
	void Update () 
	{
		
	}
	
	void SizeTo(GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		// Scales a size designed for 1280x800: 204x42 on a 1920x1080 screen becomes 306x56.7
		// pixels.
		guitextureName.pixelInset = new Rect(0,0,Screen.width*(textureWidth/dignWidth), Screen.height*(textureHeight/dignHeight));
	}
}
