/*
 * Routes string-coded requests from game scripts to ad, Play Games, Facebook and purchase handlers
 * by SendMessage on this GameObject, so a handler only needs a method of the matching name on a
 * component of the same object. On start it survives scene loads, switches to the Menu scene after
 * four seconds, and may attach a push-notification component depending on saved unlock flags.
 */
using UnityEngine;
using System.Collections;

public class JalvaTecAdCaller : MonoBehaviour 
{
	public string bannerUnit;
	public string fullAdUnit;
	public static JalvaTecAdCaller instance;
	public static int loadCount = 0;
	public GameObject HouseAdObj, ExitPageClone, RatePageClone;
	GameObject exitPage, ratePage;

	void Start ()
	{
		// Kept across scene loads so the Menu scene and later scenes can still reach these
		// dispatch methods.
		DontDestroyOnLoad(gameObject);
		StartCoroutine(LoadLevel());
		LoadPushWoosh();
	}
	
	IEnumerator LoadLevel()
	{
		yield return new WaitForSeconds(4.0f);
		Application.LoadLevel("Menu");
	}
	
	public void Call7seasGoogleAd(string type, string callTo)
	{
		// GetInt returns 0 for a missing key, so ad calls run until NoAds is saved as exactly 1.
		// The check covers Destroy as well.
		if(PlayerPrefs.GetInt("NoAds") != 1)
		{
			if(type == "B")
			{
				switch (callTo)
				{
				case "Request":
				
					gameObject.SendMessage("RequestBanner");
					break;
					
				case "Show":
					
					gameObject.SendMessage("BannerShow");
					break;
					
				case "Hide":
					
					gameObject.SendMessage("BannerHide");
					break;
				case "Destroy":
					
					SendMessage("BannerDestroy");
					break;
				}
			}

			if(type == "F")
			{
				switch (callTo)
				{
				case "Request":
					
					SendMessage("RequestFull");
					break;
					
				case "Show":
					
					SendMessage("ShowFull");
					break;
					
				// For full-screen ads, Hide sends nothing, and ShowD sends the same message as
				// Show.
				case "Hide":
					
					break;
				case "Destroy":
					
					SendMessage("DestroyFull");
					break;
					
				case "ShowD":
					
					SendMessage("ShowFull");
					break;
				}
			}
		}
	}
	
	
	void ShowHouseAd()
	{
		
	}
	
	public void Call7seasGPSService(string type)
	{
		switch (type)
		{
		case "SignIn":
			
			SendMessage("SignInWithGPS");
			break;
			
		case "ShowAch":
			
			SendMessage("ShowAchievement");
			break;
			
		case "ShowLead":
			
			SendMessage("ShowLeaderBoard");
			break;
		}
		
	}
	
	public void Call7seasGPSPushScore(string type, int val)
	{
		switch (type)
		{
		case "Score":
			
			// SendMessage here passes no argument, so the score travels through the ScoreToSubmit
			// preference, which JalvaTecGameService.SubmitScore reads back.
			PlayerPrefs.SetInt("ScoreToSubmit", val);			
			SendMessage("SubmitScore");
			break;
			
		case "Unlock":
			
			SendMessage("UnlockAchievement");
			break;
		}
		
	}
	
	
	void Update ()
	{	
	}

	public void Call7seasRatePage()
	{
		// Unity's null check is also true once the page object is destroyed, so a closed page can
		// be opened again. While one exists, repeated calls do nothing.
		if(ratePage == null)
		{
			Time.timeScale = 0;
			ratePage = (GameObject)Instantiate(RatePageClone);
		}

	}


	public void Call7SeasRate()
	{
		Application.OpenURL("market://details?id=YOUR_APP_ID");
	}

	public void Call7seasMoreGames()
	{	
			Debug.Log("OpeningUrl");
			Application.OpenURL("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");
	}

	
	
	public void Call7seasFBLogin(string type)
	{
		switch (type)
		{
		case "SignIn":
			
			SendMessage("CallFBSignIn");
			break;
				
			case "Share":
				
					SendMessage("ShareFB");
				break;

			case "Invite":
				
					SendMessage("InviteFacebook");
				break;
			
		}
	}
	


	public void Call7seasInApp(string type)
	{
		switch (type)
		{
		case "NoAds":
			
			SendMessage("NoAds");
			break;
						
		case "Item1":
			
			SendMessage("Item1");
			break;
			
		case "Item2":
			
			SendMessage("Item2");
			break;
			
		case "Item3":
			
			SendMessage("Item3");
			break;
			
		case "Item4":
			
			SendMessage("Item4");
			break;
			
		case "Item5":
			
			SendMessage("Item5");
			Debug.Log("Purchasing 5");
			break;
		}
	}

	void LoadPushWoosh()
	{
		// PushCall counts stages reached: 0 becomes 1 once level 1 is unlocked, and 1 becomes 2
		// once level 2 is. Each stage therefore adds the component at most once across launches,
		// but both stages can fire on the same start.
		if(PlayerPrefs.GetString("IsLevel1Lock") == "false" && PlayerPrefs.GetInt("PushCall") <= 0)
		{
			PlayerPrefs.SetInt("PushCall",1);
			transform.gameObject.AddComponent<PushNotificationsAndroid>();
		}

		if(PlayerPrefs.GetString("IsLevel2Lock") == "false" && PlayerPrefs.GetInt("PushCall") <= 1)
		{
			PlayerPrefs.SetInt("PushCall",2);
			transform.gameObject.AddComponent<PushNotificationsAndroid>();
		}
	}
	
}
