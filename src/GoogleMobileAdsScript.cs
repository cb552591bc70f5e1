using GoogleMobileAds.Api;
using UnityEngine;

public class GoogleMobileAdsScript : MonoBehaviour
{
    private BannerView bannerView;

    public void Start()
    {
        //広告
#if UNITY_IOS
        string appId = "YOUR_IOS_ADMOB_APP_ID";
#elif UNITY_EDITOR
        string appId = "YOUR_ANDROID_ADMOB_APP_ID";
#elif UNITY_ANDROID
        string appId = "YOUR_ANDROID_ADMOB_APP_ID";
#endif
        MobileAds.Initialize(appId);
        this.RequestBanner();
    }

    private void RequestBanner()
    {
#if UNITY_IOS
        string adUnitId = "YOUR_IOS_BANNER_AD_UNIT_ID";
#elif UNITY_EDITOR
        string adUnitId = "YOUR_ANDROID_BANNER_AD_UNIT_ID";
#elif UNITY_ANDROID
        string adUnitId = "YOUR_ANDROID_BANNER_AD_UNIT_ID";
#endif
        // Create a 320x50 banner at the top of the screen.
        this.bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        this.bannerView.LoadAd(request);
    }

    // The banner goes with the scene, so loading the scene again adds no second one.
    void OnDestroy()
    {
        this.bannerView.Destroy();
    }
}
