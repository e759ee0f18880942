// Stand-in for the mobile ads demo script asset (not the asset itself): there is no ad network, it
// only keeps whether a banner and an interstitial are loaded and shown, and says when that changes.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public bool bannerLoaded;
	public bool bannerShown;
	public bool interstitialLoaded;
	public int interstitialsShown;

	public void RequestBanner()
	{
		if (!bannerLoaded)
		{
			bannerLoaded = true;
			Say("banner loaded");
		}
	}

	public void RequestInterstitial()
	{
		if (!interstitialLoaded)
		{
			interstitialLoaded = true;
			Say("interstitial loaded");
		}
	}

	public void ShowBanner()
	{
		if (bannerLoaded && !bannerShown)
		{
			bannerShown = true;
			Say("banner shown");
		}
	}

	public void HideBanner()
	{
		if (bannerShown)
		{
			bannerShown = false;
			Say("banner hidden");
		}
	}

	// An interstitial is shown once; another must be requested after it.
	public void ShowInterstitial()
	{
		if (interstitialLoaded)
		{
			interstitialLoaded = false;
			interstitialsShown++;
			Say("interstitial shown");
		}
	}

	void Say(string change)
	{
		Debug.Log("Ads on " + gameObject.name + ": " + change);
	}
}
