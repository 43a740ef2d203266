/*
 * Drives the game's service calls through one dispatcher object and asserts on the request lists
 * the service components keep: game services sign-in, leaderboards and achievements, banner and
 * full-screen ads, store purchases and Facebook posts and invites. Each test also checks that
 * nothing is granted, such as gold, no-ads or hearts.
 */
using GooglePlayGames;
using UnityEngine;
using Xunit;

/// Game services, ads, purchases and Facebook, through the service stand-ins.
public class ServiceTests : Play
{
	/// The first scene's dispatcher object, carrying every service receiver as the game ships it.
	static JalvaTecAdCaller Caller()
	{
		// Every receiver sits on the dispatcher's object; one frame lets them all start before any
		// call.
		GameObject go = Obj("JalvaTecAdCaller");
		JalvaTecAdCaller caller = go.AddComponent<JalvaTecAdCaller>();
		go.AddComponent<JalvaTecGameService>();
		go.AddComponent<JAdController>();
		go.AddComponent<JFacebook>();
		go.AddComponent<JInApp>();
		Host.Frame();
		return caller;
	}

	[Fact]
	public void GameServicesSignInShowBoardsAndReportScoresAndAchievements()
	{
		JalvaTecAdCaller caller = Caller();
		// This score and the first leaderboard call come before sign-in, so they only sign the
		// user in and record no request.
		caller.Call7seasGPSPushScore("Score", 900);
		caller.Call7seasGPSService("ShowLead");
		Assert.Empty(PlayGamesPlatform.Instance.Requests);
		Assert.True(Social.localUser.authenticated);
		caller.Call7seasGPSService("ShowLead");
		caller.Call7seasGPSService("ShowAch");
		caller.Call7seasGPSPushScore("Score", 1234);
		PlayerPrefs.SetInt("Level", 20);
		PlayerPrefs.SetInt("Booster1Used", 1);
		// Level 20 with the first booster used reports three achievement progress requests.
		caller.Call7seasGPSPushScore("Unlock", 0);
		Assert.Equal(new[] { "leaderboard YOUR_LEADERBOARD_ID", "achievements", "score 1234 YOUR_LEADERBOARD_ID",
			"progress YOUR_ACHIEVEMENT_ID_5", "progress YOUR_ACHIEVEMENT_ID_7", "progress YOUR_ACHIEVEMENT_ID_9" }, PlayGamesPlatform.Instance.Requests);
	}

	[Fact]
	public void AdsShowAndHideUnlessNoAdsAndMoreGamesOpensTheDeveloperPage()
	{
		JalvaTecAdCaller caller = Caller();
		JAdController ads = caller.GetComponent<JAdController>();
		caller.Call7seasGoogleAd("B", "Show");
		Assert.True(ads.bannerShown);
		caller.Call7seasGoogleAd("B", "Hide");
		Assert.False(ads.bannerShown);
		// "ShowD" shows a full-screen ad, recorded as "full".
		caller.Call7seasGoogleAd("F", "ShowD");
		Assert.Equal(new[] { "full" }, ads.Shown);
		// With no-ads set, neither banner nor full-screen ad is shown.
		PlayerPrefs.SetInt("NoAds", 1);
		caller.Call7seasGoogleAd("B", "Show");
		caller.Call7seasGoogleAd("F", "Show");
		Assert.False(ads.bannerShown);
		Assert.Single(ads.Shown);

		// This component shows the banner on its first frame, despite the no-ads setting.
		Add<JalvaTecAdsHideAndLoad>("Ads").shouldShow = true;
		Host.Frame();
		Assert.True(ads.bannerShown);
		caller.Call7seasMoreGames();
		Assert.Equal(new[] { "https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID" }, Host.OpenedUrls);
	}

	[Fact]
	public void PurchasesReachBillingAndStayUnpaid()
	{
		// The request list is static, so it is cleared before the test.
		GameBillingManagerExample.Requests.Clear();
		JalvaTecAdCaller caller = Caller();
		Assert.True(GameBillingManagerExample.Initialized);
		Camera cam = MainCamera();
		StorePage store = Add<StorePage>("StorePage");
		store.thisCamera = cam;
		Button("buy1", store.transform, -1f, 0f);
		Button("buy5", store.transform, 1f, 0f);
		PlayerPrefs.SetInt("GoldBar", 3);
		Host.Frame();
		Click(cam, GameObject.Find("buy1"));
		Click(cam, GameObject.Find("buy5"));
		caller.Call7seasInApp("Item2");
		caller.Call7seasInApp("NoAds");
		Assert.Equal(new[] { "jelly.goldpack1", "jelly.goldpack5", "jelly.goldpack2", "darkman2.noads" }, GameBillingManagerExample.Requests);
		// A second later neither gold nor no-ads has been granted.
		Host.Run(1f);
		Assert.Equal(3, PlayerPrefs.GetInt("GoldBar"));
		Assert.Equal(0, PlayerPrefs.GetInt("NoAds"));
	}

	[Fact]
	public void FacebookShareAndInviteReachTheStandInAndGrantNothing()
	{
		JalvaTecAdCaller caller = Caller();
		JFacebook facebook = caller.GetComponent<JFacebook>();
		// The dispatcher's sign-in, share and invite are recorded in order, then the continue
		// page's two buttons add one more post and invite.
		caller.Call7seasFBLogin("SignIn");
		caller.Call7seasFBLogin("Share");
		caller.Call7seasFBLogin("Invite");
		Camera cam = MainCamera();
		ContinuosGame offer = Add<ContinuosGame>("Continue");
		offer.thisCamera = cam;
		Button("facebookShare", offer.transform, -1f, 0f);
		Button("INVITE", offer.transform, 1f, 0f);
		PlayerPrefs.SetInt("HeartBar", 2);
		Host.Frame();
		Click(cam, GameObject.Find("facebookShare"));
		Click(cam, GameObject.Find("INVITE"));
		Assert.Equal(new[] { "signin", "post", "apprequest", "post", "apprequest" }, facebook.Requests);
		// Neither hearts nor the shared flag change.
		Assert.Equal(2, PlayerPrefs.GetInt("HeartBar"));
		Assert.Equal(0, PlayerPrefs.GetInt("SharedOnFacebook"));
	}
}
