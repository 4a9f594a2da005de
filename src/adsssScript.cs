/*
 * Configures the shared ad manager when the object starts, then uses delayed Invoke calls to
 * switch on two background objects after 2 seconds and show ads after 5 seconds. A static flag
 * limits the interstitial to the first ShowAds call in the process.
 */
using UnityEngine;
using UnityEngine.UI;
public class adsssScript : MonoBehaviour
{
    public GameObject[] BGs;
    /// <summary>
    /// Static, so every instance shares it and it keeps its value across scene loads.
    /// </summary>
    static bool showInterstitial = true;
    void Start()
    {
        AdsManager settings = AdsManager.SharedObject();
        settings.admobBannerID = "ca-app-pub-0000000000000000/0000000000";
        settings.showBannerAtTop = true;

        settings.admobIntertitialID = "ca-app-pub-0000000000000000/0000000001";

        settings.ChartboostAppID = "CHARTBOOST_APP_ID";
        settings.ChartboostAppSignature = "CHARTBOOST_APP_SIGNATURE";

        settings.LeadboltApiKey = "LEADBOLT_API_KEY";

        settings.HeyzapPublisherID = "HEYZAP_PUBLISHER_ID";

        settings.AdBuddizPublisherKey = string.Empty;

        settings.UnityAdsId = "UNITY_ADS_ID";

        settings.DisableLogger();   // disable debug logger in release version    
        settings.DisableTestMode();   // disable test ads in release version

        settings.Initialize();

        // Invoke finds methods by name string, so renaming ShowAds or ShowBackgrounds silently
        // stops these calls.
        Invoke("ShowAds", 5);
        Invoke("ShowBackgrounds", 2);
    }
    private void Update()
    {

    }
    void ShowBackgrounds()
    {
        print("dszfdsa");
        // BGs needs at least two assigned elements, or this throws.
        BGs[0].SetActive(true);
        BGs[1].SetActive(true);
    }
    void ShowAds()
    {
        AdsManager.SharedObject().ShowBanner();
        if (showInterstitial)
        {
            // The flag is cleared before the request, so later ShowAds calls show only the banner.
            showInterstitial = false;
            AdsManager.SharedObject().ShowAdmobInterstitial();
        }

    }
}
