using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

using System;
using GoogleMobileAds.Api;

//Class for the skin view button
public class SkinDownload : MonoBehaviour, IPointerDownHandler
{
    /// <summary>
    /// Must be assigned in the scene, and its skinId must be a valid index into its links array
    /// whenever the button is pressed.
    /// </summary>
    public SkinsManager SkinsManager;
    /// <summary>
    /// Created in Start, so a press that arrives before Start has run would dereference null.
    /// </summary>
    private InterstitialAd interstitial;

    //Called at startup
    public void Start()
    {
        RequestInterstitial();
    }

    //Called for loading the interstitial ad
    public void RequestInterstitial()
    {
        string adUnitId = "YOUR_AD_UNIT_ID";
        interstitial = new InterstitialAd(adUnitId);

        // Called when an ad request has successfully loaded.
        interstitial.OnAdLoaded += HandleAdLoaded;
        // Called when an ad request failed to load.
        interstitial.OnAdFailedToLoad += HandleAdFailedToLoad;
        // Called when an ad is shown.
        interstitial.OnAdOpening += HandleAdOpened;
        //Called when the ad is closed.
        interstitial.OnAdClosed += HandleAdClosed;
        //Called when the ad click caused the user to leave the app
        interstitial.OnAdLeavingApplication += HandleAdLeftApplication;

        AdRequest request = new AdRequest.Builder().Build();

        // Loading happens in the background, and OnAdLoaded or OnAdFailedToLoad reports the
        // outcome.
        interstitial.LoadAd(request);
    }

    //Called when the scene is left
    void OnDestroy()
    {
        interstitial.Destroy();
    }

    //Called when user clicks the button
    public void OnPointerDown(PointerEventData eventData)
    {
        //Check if ads are loaded and show
        if (interstitial.IsLoaded())
        {
            // The skin link below opens either way, so an ad that is not ready never keeps the
            // download page from opening.
            interstitial.Show();
        }

        //Open skin link
        Application.OpenURL(SkinsManager.links[SkinsManager.skinId]);
    }

    //Called when an ad is loaded.
    public void HandleAdLoaded(object sender, EventArgs args)
    {
        print("HandleAdLoaded event received.");
    }

    //Called when an ad request failed to load.
    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleFailedToReceiveAd event received with message: " + args.Message + " " + args.ToString());
    }

    //Called when the ad is shown.
    public void HandleAdOpened(object sender, EventArgs args)
    {
        print("HandleAdOpened event received");
    }

    //Called when the ad is closed.
    public void HandleAdClosed(object sender, EventArgs args)
    {
        print("HandleAdClosed event received");
        //Pre cache next ad
        AdRequest request = new AdRequest.Builder().Build();

        // Requests the next ad right after this one closes, so IsLoaded can be true again by the
        // next press.
        interstitial.LoadAd(request);
    }

    //Called when the ad click caused the user to leave the application.
    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        print("HandleAdLeftApplication event received");
    }

}
