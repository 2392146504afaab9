// Stand-in for Google Mobile Ads (GoogleMobileAds.Api), an ad service: no network. An ad is loaded
// as soon as it is asked for; showing it prints its unit id, uses it up, and the user closes it.
using System;

namespace GoogleMobileAds.Api
{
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

    public class InterstitialAd
    {
        string adUnitId;
        bool yuklendi;

        public event EventHandler<EventArgs> AdClosed;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            yuklendi = true;
        }

        public bool IsLoaded()
        {
            return yuklendi;
        }

        public void Show()
        {
            if (!yuklendi)
                return;
            yuklendi = false;
            Console.WriteLine("Interstitial " + adUnitId);
            AdClosed?.Invoke(this, EventArgs.Empty);
        }

        public void Destroy()
        {
            yuklendi = false;
        }
    }

    public class BannerView { }
}
