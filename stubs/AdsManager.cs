// Stand-in for the ad service plug-in: it shows no ad. It keeps and prints what it is asked to show.
using UnityEngine;

public class AdsManager
{
	static AdsManager shared = new AdsManager();
	public string admobBannerID, admobIntertitialID, ChartboostAppID, ChartboostAppSignature, LeadboltApiKey, HeyzapPublisherID, AdBuddizPublisherKey, UnityAdsId;
	public bool showBannerAtTop, logger = true, testMode = true, initialized, bannerShown;
	public int interstitials;

	public static AdsManager SharedObject()
	{
		return shared;
	}

	public void DisableLogger()
	{
		logger = false;
	}

	public void DisableTestMode()
	{
		testMode = false;
	}

	public void Initialize()
	{
		initialized = true;
	}

	public void ShowBanner()
	{
		bannerShown = true;
		MonoBehaviour.print("ad: banner shown");
	}

	public void HideBanner()
	{
		bannerShown = false;
		MonoBehaviour.print("ad: banner hidden");
	}

	public void ShowAdmobInterstitial()
	{
		interstitials++;
		MonoBehaviour.print("ad: interstitial shown");
	}

	public void HideAdmobInterstitial()
	{
		MonoBehaviour.print("ad: interstitial hidden");
	}
}
