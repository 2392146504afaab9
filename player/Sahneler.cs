// The scenes, built in code as the engine's scene files would lay them out. Messages go out in
// creation order, so the order of the objects and scripts here matters.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

public static class Sahneler
{
    /// <summary>
    /// Sahne1 and Sahne2 share one builder, which is given the scene number.
    /// </summary>
    static readonly Dictionary<string, Action> kurucular = new Dictionary<string, Action>
    {
        { "FrmAna2", FrmAna2 }, { "AnaMenu", AnaMenu }, { "Loading", Loading }, { "Sahne1", () => Sahne(1) }, { "Sahne2", () => Sahne(2) },
    };

    /// <summary>
    /// A null or unknown name returns false and touches nothing. Otherwise the old scripts get
    /// OnDestroy, the object list is emptied and the builder runs; Awake and Start follow from
    /// Oyuncu, so every field a builder sets is in place before them.
    /// </summary>
    public static bool Kur(string ad)
    {
        if (ad == null || !kurucular.TryGetValue(ad, out Action kur))
            return false;
        Oyuncu.Gonder("OnDestroy");
        GameObject.sahne.Clear();
        kur();
        return true;
    }

    // The settings: the ad table's connection string, and the image that the Loading scene shows.
    public static string GAME_DB
    {
        // Uses the GAME_DB environment variable when it is set, else the built-in default.
        get { return Environment.GetEnvironmentVariable("GAME_DB") ?? "Server=127.0.0.1;Database=game_db;User ID=game_user;Pooling=false;Password=game_pass"; }
    }

    static string AD_IMAGE_URL
    {
        // Uses the AD_IMAGE_URL environment variable when it is set, else a file URL for
        // Reklam.png beside the program, which WWW reads from disk.
        get { return Environment.GetEnvironmentVariable("AD_IMAGE_URL") ?? new Uri(Path.Combine(AppContext.BaseDirectory, "Reklam.png")).AbsoluteUri; }
    }

    /// <summary>
    /// UIRoot1 holds the four main buttons; UIRoot2 holds Btn1 to Btn15 and BtnBack2. The scripts
    /// added at the end get every message in the order they are added here.
    /// </summary>
    static void FrmAna2()
    {
        Nesne("Main Camera").AddComponent<Camera>();
        GameObject ui1 = Nesne("UIRoot1");
        GameObject baslat = Buton("BtnStartGame", ui1), hakkinda = Buton("BtnAbout", ui1), geri = Buton("BtnBack", ui1), cikis = Buton("BtnQuit", ui1);
        GameObject yazilar = Nesne("Yazilar", ui1);
        GameObject ui2 = Nesne("UIRoot2");
        for (int i = 1; i <= 15; i++)
            Buton("Btn" + i, ui2);
        Nesne("Txt1", ui2);
        Nesne("Txt2", ui2);
        GameObject geri2 = Buton("BtnBack2", ui2);
        GameObject reklam = Nesne("Reklam");
        reklam.AddComponent<GUITexture>();
        reklam.AddComponent<ReklamKodlari2>().CnString = GAME_DB;
        Nesne("TxtGidilecekLink").AddComponent<GUIText>();

        Dokular(geri2.AddComponent<ButonBack2>());
        Dokular(geri.AddComponent<ButonBack>());
        ButonAbout about = Dokular(hakkinda.AddComponent<ButonAbout>());
        // ButonAbout gets direct references to the other three buttons and to Yazilar.
        about.BtnStartGame = baslat;
        about.BtnAbout = hakkinda;
        about.BtnBack = geri;
        about.BtnQuit = cikis;
        about.Yazilar = yazilar;
        Dokular(cikis.AddComponent<ButonQuit>());
        GameObject menu = Nesne("Menu");
        menu.AddComponent<FrmAna2_MenuKodlari>();
        menu.AddComponent<Reklam>();
        Dokular(baslat.AddComponent<ButonStartGame>());
    }

    /// <summary>
    /// Each NGUI button's click reaches Menu through a UIButtonMessage naming one of Menu's
    /// functions; for example, BtnNewGame sends _newgame.
    /// </summary>
    static void AnaMenu()
    {
        Nesne("Main Camera").AddComponent<Camera>();
        GameObject ui1 = Nesne("UIRoot1");
        GameObject yeni = NguiButon("BtnNewGame", ui1), hakkinda = NguiButon("BtnAbout", ui1), geriCikis = NguiButon("BtnBackAndQuit", ui1);
        // Only BtnBackAndQuit gets sprites; the other buttons keep null names, which "show" prints
        // as a bare "sprite=".
        geriCikis.GetComponent<UIButton>().normalSprite = "Quit_Normal";
        geriCikis.GetComponent<UIButton>().hoverSprite = "Quit_Hover";
        Nesne("Yazilar", ui1);
        GameObject ui2 = Nesne("UIRoot2");
        GameObject btn1 = NguiButon("Btn1", ui2), btn2 = NguiButon("Btn2", ui2);
        Nesne("Lbl1", ui2).AddComponent<UILabel>();
        Nesne("Lbl2", ui2).AddComponent<UILabel>();
        GameObject geriDon = NguiButon("BtnGeriDon", ui2);
        GameObject arkaPlan = Nesne("TexBackground");
        arkaPlan.AddComponent<UITexture>();
        GameObject menu = Nesne("Menu");
        menu.AddComponent<AnaMenuKodlari>();
        menu.AddComponent<WebImageDisplay>().CnString = GAME_DB;

        Mesaj(yeni, menu, "_newgame");
        Mesaj(hakkinda, menu, "_about");
        Mesaj(geriCikis, menu, "_backandquit");
        Mesaj(btn1, menu, "Btn1_OyunAc");
        Mesaj(btn2, menu, "Btn2_OyunAc");
        Mesaj(geriDon, menu, "Btn_GeriDon");
        // The background carries two UIButtonMessage components, so one click sends SayiArtir and
        // then GidilecekLink.
        Mesaj(arkaPlan, menu, "SayiArtir");
        Mesaj(arkaPlan, menu, "GidilecekLink");
    }

    /// <summary>
    /// SahneYukle's Start asks for the level in its static levelname; because LoadLevel only
    /// records the name, this scene lasts until the end of the next frame.
    /// </summary>
    static void Loading()
    {
        GameObject reklam = Nesne("Reklam");
        reklam.AddComponent<GUITexture>();
        reklam.AddComponent<ReklamKodlari>().url = AD_IMAGE_URL;
        Nesne("Loading").AddComponent<SahneYukle>();
    }

    /// <summary>
    /// no selects the cube's collision script, the helper on Zipla, the score texts and the
    /// pickups: 56 coins for scene 1, and 35 coins plus three stars for scene 2.
    /// </summary>
    static void Sahne(int no)
    {
        GameObject ayarlar = Nesne("GenelAyarlar");
        ayarlar.AddComponent<properties>();
        ayarlar.AddComponent<Sahne_GenelAyarlar>();
        GameObject rig = Nesne("KameraRig");
        // This joystick is id 1, anchored bottom right; the cube's own Joystick keeps its
        // defaults.
        Joystick kameraJoystigi = rig.AddComponent<Joystick>();
        kameraJoystigi.id = 1;
        kameraJoystigi.referansNoktasi = ReferansNoktasi.SagAlt;
        KameraHareket kameraHareket = rig.AddComponent<KameraHareket>();
        // As the rig's child, the camera is inactive whenever the rig is, and it is removed when
        // the rig is destroyed.
        GameObject kamera = Nesne("Main Camera", rig);
        kamera.AddComponent<Camera>();
        kamera.AddComponent<AudioSource>();

        GameObject kup = Nesne("Orgo");
        kameraHareket.kupObjesi = kup.transform;
        kup.AddComponent<Rigidbody>();
        kup.AddComponent<Collider>();
        kup.AddComponent<Joystick>();
        kup.AddComponent<KupHareket>();
        kup.AddComponent<ZiplamaKontrolu>();
        GameObject zipla = Nesne("Zipla");
        zipla.AddComponent<GUITexture>();
        if (no == 1)
        {
            kup.AddComponent<Sahne1_Carpisma_Kontrolu>();
            zipla.AddComponent<guijoystick>().target = kup;
            Nesne("TxtPuan").AddComponent<TextMesh>();
        }
        else
        {
            kup.AddComponent<Sahne2_Carpisma_Kontrolu>();
            zipla.AddComponent<NesneHizala>().target = kup;
            Nesne("TxtCoins").AddComponent<TextMesh>();
            Nesne("TxtStars").AddComponent<TextMesh>();
        }
        Nesne("OyunTamamlama").AddComponent<OyunBitisAnimasyon>();
        for (int i = 1; i <= (no == 1 ? 56 : 35); i++)
            Temasli("Altin" + i, "altin").AddComponent<Altin_Animasyon>();
        // no == 2 sits in the loop condition, so scene 1 makes no stars.
        for (int i = 1; no == 2 && i <= 3; i++)
            Temasli("Yildiz" + i, "yildiz").AddComponent<YildizAnimasyon>();
        Temasli("KucukSilindir");
        // KucukSilindir and the two zones stay Untagged, while coins and stars carry altin and
        // yildiz.
        Temasli("Zemin", "OyunBitisZemini");
        Temasli("HizBolgesi").AddComponent<HizArtir>();
        Temasli("YercekimiBolgesi").AddComponent<YercekimiUygula>();
        // A top-level NGUI button whose click sends BtnAnaMenuGeriDon to GenelAyarlar.
        Mesaj(NguiButon("BtnAnaMenu"), ayarlar, "BtnAnaMenuGeriDon");
    }

    /// <summary>
    /// The object joins GameObject.sahne as it is constructed, so the order of calls here becomes
    /// the scene order.
    /// </summary>
    public static GameObject Nesne(string ad, GameObject ebeveyn = null)
    {
        GameObject nesne = new GameObject(ad);
        if (ebeveyn != null)
            nesne.transform.parent = ebeveyn.transform;
        return nesne;
    }

    /// <summary>
    /// The Collider gives Oyuncu's contact commands something to hand to the cube's scripts.
    /// </summary>
    static GameObject Temasli(string ad, string etiket = "Untagged", GameObject ebeveyn = null)
    {
        GameObject nesne = Nesne(ad, ebeveyn);
        nesne.tag = etiket;
        nesne.AddComponent<Collider>();
        return nesne;
    }

    // A 3D button: a Renderer showing GlossyButtonBlue, and a Collider.
    public static GameObject Buton(string ad, GameObject ebeveyn)
    {
        GameObject buton = Temasli(ad, "Untagged", ebeveyn);
        // Resources.Load gives null when no GlossyButtonBlue file exists, which leaves the button
        // without a texture.
        buton.AddComponent<Renderer>().material.mainTexture = Resources.Load<Texture2D>("GlossyButtonBlue");
        return buton;
    }

    static GameObject NguiButon(string ad, GameObject ebeveyn = null)
    {
        GameObject buton = Nesne(ad, ebeveyn);
        buton.AddComponent<UIButton>();
        return buton;
    }

    // A click on the button sends the function to the target, as NGUI's UIButtonMessage does.
    static void Mesaj(GameObject buton, GameObject hedef, string fonksiyon)
    {
        UIButtonMessage mesaj = buton.AddComponent<UIButtonMessage>();
        mesaj.target = hedef;
        mesaj.functionName = fonksiyon;
    }

    // The inspector's button textures: the hover one GlossyButtonGreen, the others GlossyButtonBlue.
    static T Dokular<T>(T betik) where T : MonoBehaviour
    {
        // GetFields lists public fields only; those of exact type Texture2D are filled, while
        // private fields and fields typed Texture are left as they are.
        foreach (FieldInfo alan in typeof(T).GetFields())
            if (alan.FieldType == typeof(Texture2D))
                alan.SetValue(betik, Resources.Load<Texture2D>(alan.Name == "tex_Hover" ? "GlossyButtonGreen" : "GlossyButtonBlue"));
        return betik;
    }
}
