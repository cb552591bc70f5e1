// Stand-in for the Google Mobile Ads plugin, which cannot be had here: the members that src/ calls.
// No ad network is reached: it prints what it was asked, and an interstitial is a blank ad that is
// loaded at once and closed as soon as it is shown.
using System;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId)
        {
            Console.WriteLine("MobileAds.Initialize " + appId);
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize { width = 320, height = 50 };
        public int width, height;
    }

    public enum AdPosition
    {
        Top
    }

    public class BannerView
    {
        string adUnitId;
        AdSize adSize;
        AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.adSize = adSize;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            Console.WriteLine("BannerView.LoadAd " + adUnitId + " " + adSize.width + "x" + adSize.height + " " + position);
        }

        public void Destroy()
        {
            Console.WriteLine("BannerView.Destroy " + adUnitId);
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class InterstitialAd
    {
        bool loaded;

        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed;
        // Never raised: the blank ad neither fails to load nor takes the user out of the app.
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        public InterstitialAd(string adUnitId)
        {
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        // The ad is not loaded again until the next LoadAd.
        public void Show()
        {
            loaded = false;
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        public void Destroy()
        {
            Console.WriteLine("InterstitialAd.Destroy");
        }
    }
}
