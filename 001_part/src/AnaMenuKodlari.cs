/*
 * Runs a two-panel main menu. Start looks up the UI objects by name, sets Btn2's look from a saved
 * preference, shows the first panel, starts looping music and begins loading an interstitial ad.
 * The public underscore methods switch between the menu buttons, the Yazilar text and the second
 * panel. The Back/Quit button's current sprite name decides whether a press restores the menu or
 * quits the app. _newgame shows the ad at most once per instance, using reklamsayisi as a flag.
 * The scene buttons set SahneYukle.levelname first and only then load the "Loading" scene, so that
 * order must stay.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;
using System;

public class AnaMenuKodlari : MonoBehaviour
{

    string SahneAktiflikDurumu = string.Empty;
    string SahneDurum1 = string.Empty;
    string SahneDurum2 = string.Empty;
    string SahneDurum3 = string.Empty;
    UIButton BtnNewGame, BtnAbout;
    GameObject UIRoot1, UIRoot2;
    GameObject Nesne_NewGame, Nesne_About;
    UIButton BtnBackAndQuit;
    GameObject Yazilar;

    public static int MenuDurum = 0;
    UIButton Btn1, Btn2;
    UILabel Lbl1, Lbl2;
    public static string GidilecekLink = string.Empty;
    InterstitialAd reklamObjesi;
    int reklamsayisi;

    void Start()
    {
        // Time.timeScale is global and survives scene loads, so it is reset to normal speed here
        // whenever the menu starts.
        Time.timeScale = 1;
        // GameObject.Find returns only active objects, so every name looked up here must be active
        // in the scene when Start runs. If one is missing, Find returns null and the chained call
        // throws.
        UIRoot1 = GameObject.Find("UIRoot1").gameObject;
        UIRoot2 = GameObject.Find("UIRoot2").gameObject;
        BtnNewGame = GameObject.Find("BtnNewGame").GetComponent<UIButton>();
        BtnAbout = GameObject.Find("BtnAbout").GetComponent<UIButton>();
        BtnBackAndQuit = GameObject.Find("BtnBackAndQuit").GetComponent<UIButton>();
        // The same names are looked up again to keep GameObject references, which _hepsinigizle
        // and _backandquit use for SetActive.
        Nesne_NewGame = GameObject.Find("BtnNewGame").gameObject;
        Nesne_About = GameObject.Find("BtnAbout").gameObject;
        Yazilar = GameObject.Find("Yazilar").gameObject;
        // Yazilar is hidden only after it has been found, because Find cannot locate it once it is
        // inactive.
        Yazilar.SetActive(false);
        Btn1 = GameObject.Find("Btn1").GetComponent<UIButton>();
        Btn2 = GameObject.Find("Btn2").GetComponent<UIButton>();
        Lbl1 = GameObject.Find("Lbl1").GetComponent<UILabel>();
        Lbl2 = GameObject.Find("Lbl2").GetComponent<UILabel>();

        //Sahneler Aktif mi?
        SahneAyarlari();
        Debug.Log(PlayerPrefs.GetString("BelleTra.Orgo.Sahne2"));

        // UIRoot2 is switched off only after every Find call, since Find skips inactive objects.
        UIRoot2.SetActive(false);
        UIRoot1.SetActive(true);

        //Müzik Ayarları
        AudioClip myAudioClip = (AudioClip)Resources.Load("Music/BestofChiptune", typeof(AudioClip));
        // A new AudioSource is added to the camera each time Start runs. It then plays the
        // chiptune clip on a loop.
        GameObject.Find("Main Camera").AddComponent<AudioSource>();
        AudioSource newAudioSource = GameObject.Find("Main Camera").GetComponent<AudioSource>();
        newAudioSource.clip = myAudioClip;
        newAudioSource.loop = true;
        newAudioSource.Play();
        //Müzik Ayarları Bitti
        //ReklamAyarları
        reklamsayisi = 1;
        ReklamCalistir();//Reklamın Göründüğü Alan

        
    }

    /// <summary>
    /// Hides both menu buttons and the text. _about calls this first and then reveals the text
    /// alone.
    /// </summary>
    public void _hepsinigizle()
    {
        Nesne_NewGame.SetActive(false);
        Nesne_About.SetActive(false);
        Yazilar.SetActive(false);
    }

    /// <summary>
    /// The button's normalSprite name acts as its state. "Back_Normal" restores the menu and
    /// switches the button to its Quit sprites, and "Quit_Normal" exits the app. Any other sprite
    /// name does nothing.
    /// </summary>
    public void _backandquit()
    {
        if (BtnBackAndQuit.normalSprite == "Back_Normal")
        {
            Yazilar.SetActive(false);
            Nesne_NewGame.SetActive(true);
            Nesne_About.SetActive(true);
            BtnBackAndQuit.normalSprite = "Quit_Normal";
            BtnBackAndQuit.hoverSprite = "Quit_Hover";
        }

        else if (BtnBackAndQuit.normalSprite == "Quit_Normal")
            Application.Quit();
    }

    /// <summary>
    /// Swaps to the second panel. On the first call reklamsayisi is 1, so it is cleared and the ad
    /// is shown. reklamObjesi is null when ReklamCalistir skipped creating it, which is why it is
    /// checked first.
    /// </summary>
    public void _newgame()
    {
        UIRoot1.SetActive(false);
        UIRoot2.SetActive(true);
        if (reklamsayisi == 1)
        {
            reklamsayisi = 0;
            if (reklamObjesi != null)
                reklamObjesi.Show();
        }
    }
    /// <summary>
    /// Shows the text and gives the Back/Quit button its Back sprites, so the next _backandquit
    /// press restores the menu instead of quitting.
    /// </summary>
    public void _about() 
    {
        _hepsinigizle();
        Yazilar.SetActive(true);
        BtnBackAndQuit.normalSprite = "Back_Normal";
        BtnBackAndQuit.hoverSprite = "Back_Hover";
    }
    public void _quit() 
    {
    }

    public void _back() 
    {
    }

    /// <summary>
    /// Sets the target scene name before loading "Loading", so that SahneYukle.levelname already
    /// holds "Sahne1" when that scene starts.
    /// </summary>
    void Btn1_OyunAc()
    {
        SahneYukle.levelname = "Sahne1";
        Application.LoadLevel("Loading");
    }
    void Btn2_OyunAc()    
    {
        // The green sprite is set only by SahneAyarlari when the preference is "Evet". Any other
        // sprite, such as the red locked one, makes this click do nothing.
        if (Btn2.normalSprite == "GlossyButtonGreen")
        {
            SahneYukle.levelname = "Sahne2";
            Application.LoadLevel("Loading");
        }
    }
    /// <summary>
    /// Reverses the panel swap done in _newgame.
    /// </summary>
    void Btn_GeriDon() {
        UIRoot1.SetActive(true);
        UIRoot2.SetActive(false);
    }
    void SahneAyarlari() 
    {
        // PlayerPrefs.GetString returns an empty string for a missing key. So on a first run this
        // takes the else branch: Btn2 gets red sprites for every state and Lbl2 is hidden.
        SahneAktiflikDurumu = PlayerPrefs.GetString("BelleTra.Orgo.Sahne2");
        if (SahneAktiflikDurumu == "Evet")
        {
            Btn2.normalSprite = "GlossyButtonGreen";
            Btn2.hoverSprite = "GlossyButtonYellow";
            Btn2.pressedSprite = "GlossyButtonBlue";
            Lbl2.enabled = true;
            Debug.Log("Sahne 2: Evet");
        }
        else 
        {
            Btn2.normalSprite = "GlossyButtonRed";
            Btn2.hoverSprite = "GlossyButtonRed";
            Btn2.pressedSprite = "GlossyButtonRed";
            Lbl2.enabled = false;
        
        }
    
    
    }






    //#################### REKLAM İŞLEMLERİ ########################################

    private void ReklamCalistir()
    {
        // Creates and loads the ad only when the device identifier differs from the listed one.
        // Otherwise reklamObjesi stays null, and both _newgame and OnDestroy check for that.
        if (SystemInfo.deviceUniqueIdentifier != "<test-device-id>")
        {
            reklamObjesi = new InterstitialAd("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
            // Reloading on AdClosed keeps a fresh ad ready after each dismissal. The direct call
            // that follows, with null arguments, starts the first load; YeniReklamAl ignores its
            // arguments.
            reklamObjesi.AdClosed += YeniReklamAl;
            YeniReklamAl(null, null);


            StartCoroutine(ReklamiGoster());
        }
    }




    /// <summary>
    /// Yields one frame at a time until IsLoaded reports true, then ends. It shows nothing itself;
    /// showing happens in _newgame.
    /// </summary>
    IEnumerator ReklamiGoster()
    {
        while (!reklamObjesi.IsLoaded())
        {
            yield return null;
        }
    }

    /// <summary>
    /// Builds a default request and loads it into the existing reklamObjesi, so reklamObjesi must
    /// already be non-null.
    /// </summary>
    public void YeniReklamAl(object sender, EventArgs args)
    {
        AdRequest istek = new AdRequest.Builder().Build();
        reklamObjesi.LoadAd(istek);
    }

    /// <summary>
    /// Releases the ad object when this menu object is destroyed, for example on a scene change.
    /// </summary>
    void OnDestroy()
    {
        if (reklamObjesi != null)
            reklamObjesi.Destroy();
    }
}
