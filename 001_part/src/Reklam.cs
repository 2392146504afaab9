/*
 * Requests an interstitial ad when the script starts and keeps it in a static field, so the static
 * ShowInterstitial can show it once it has loaded; the ad is destroyed along with the object.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class Reklam : MonoBehaviour
{
    static InterstitialAd interstitial;

    void Start()
    {
        interstitial = new InterstitialAd("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
        AdRequest istek = new AdRequest.Builder().Build();
        interstitial.LoadAd(istek);
    }

    void OnDestroy()
    {
        interstitial.Destroy();
    }

    public static void ShowInterstitial()
    {
        if (interstitial != null && interstitial.IsLoaded())
            interstitial.Show();
    }
}
