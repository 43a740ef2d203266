/*
 * Sets the banner's visibility when its scene starts, from the shouldShow flag set on the
 * component, by finding a JAdController in the scene; with none present nothing happens. ShowAds
 * waits betweenDelay seconds before requesting the ad for pageType.
 */
using UnityEngine;
using System.Collections;

public class JalvaTecAdsHideAndLoad : MonoBehaviour 
{
	public bool shouldShow;

	void Start () 
	{
		if(shouldShow)
		ShowBannerAd();
		else
		HideBannerAd();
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
	
	void Update () 
	{
	
	}
}
