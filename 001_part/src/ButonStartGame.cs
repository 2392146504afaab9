/*
 * Hides the second panel and Yazilar at startup. A click on "BtnStartGame" swaps UIRoot1 for
 * UIRoot2 and shows an interstitial ad through Reklam.ShowInterstitial. The ad is gated by the
 * static FrmAna2_MenuKodlari.reklamsayisi flag.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class ButonStartGame : MonoBehaviour
{

    public Texture2D tex_Normal, tex_Hover;
    GameObject UIRoot1, UIRoot2, Yazilar;

    BannerView bannerView;
    InterstitialAd interstitial;

    /// <summary>
    /// Find runs before the SetActive calls because it cannot see objects that are already
    /// inactive.
    /// </summary>
    void Awake()
    {
        UIRoot1 = GameObject.Find("UIRoot1");
        UIRoot2 = GameObject.Find("UIRoot2");
        Yazilar = GameObject.Find("Yazilar");
        UIRoot2.SetActive(false);
        Yazilar.SetActive(false);
    }

    void OnMouseDown()
    {
        this.renderer.material.mainTexture = tex_Hover;
    }
    void OnMouseUp()
    {
        this.renderer.material.mainTexture = tex_Normal;
    }

    void OnMouseUpAsButton()
    {
        if (this.gameObject.name == "BtnStartGame")
        {
            UIRoot2.SetActive(true);
            UIRoot1.SetActive(false);
            //Bu reklam sadece 1 defa ve oyuna ilk girdiğindeki reklamı gösterip göstermemek için yazıldı.
            if (FrmAna2_MenuKodlari.reklamsayisi == 1)
            {
                // Clearing the shared static flag limits the ad to one show each time
                // FrmAna2_MenuKodlari.Awake sets the flag back to 1.
                FrmAna2_MenuKodlari.reklamsayisi = 0;
                Debug.Log(SystemInfo.deviceUniqueIdentifier);
                Reklam.ShowInterstitial();
                Debug.Log("Reklamın açılmış olması lazım");
            }
        }
    }
}
