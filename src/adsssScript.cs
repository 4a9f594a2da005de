using UnityEngine;
using UnityEngine.UI;
public class adsssScript : MonoBehaviour
{
    public GameObject[] BGs;
    /// <summary>
    /// Static, so it survives scene reloads: the interstitial shows once per app run, not once per
    /// scene.
    /// </summary>
    static bool flag = true;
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

        // Invoke finds methods by name string, so renaming abc or abc1 silently stops these calls.
        Invoke("abc", 5);
        Invoke("abc1", 2);
    }
    private void Update()
    {

    }
    void abc1()
    {
        print("dszfdsa");
        // BGs needs at least two elements, or this throws.
        BGs[0].SetActive(true);
        BGs[1].SetActive(true);
    }
    void abc()
    {
        AdsManager.SharedObject().ShowBanner();
        if (flag)
        {
            flag = false;
            AdsManager.SharedObject().ShowAdmobInterstitial();
        }

    }
}
