// Stand-ins for outside services (not the services themselves): billing, push notifications, ads and
// Facebook. Each records what it was asked; billing answers unpaid and Facebook reports nothing done,
// so none of them grants anything.
using System.Collections.Generic;
using UnityEngine;

public static class GameBillingManagerExample
{
	public static bool Initialized;
	public static readonly List<string> Requests = new List<string>();

	public static void init() { Initialized = true; }

	/// The request is recorded and stays unpaid: nothing is granted.
	public static void purchase(string productId) { Requests.Add(productId); }
}

public class PushNotificationsAndroid : MonoBehaviour
{
	public bool registered;

	void Start() { registered = true; }
}

public class JAdController : MonoBehaviour
{
	public bool bannerShown;
	public readonly List<string> Shown = new List<string>();

	public void ShowBanner() { bannerShown = true; }
	public void HideBanner() { bannerShown = false; }
	public void ShowAd(string page) { Shown.Add(page); }
	public void ShowMoreGame() { Shown.Add("moregame"); }

	void RequestBanner() { Shown.Add("requestbanner"); }
	void BannerShow() { ShowBanner(); }
	void BannerHide() { HideBanner(); }
	void BannerDestroy() { HideBanner(); }
	void RequestFull() { Shown.Add("requestfull"); }
	void ShowFull() { Shown.Add("full"); }
	void DestroyFull() { Shown.Add("destroyfull"); }
}

public class JFacebook : MonoBehaviour
{
	public readonly List<string> Requests = new List<string>();

	public void PostMsg() { Requests.Add("post"); }
	public void AppRequest() { Requests.Add("apprequest"); }

	void CallFBSignIn() { Requests.Add("signin"); }
	void ShareFB() { PostMsg(); }
	void InviteFacebook() { AppRequest(); }
}
