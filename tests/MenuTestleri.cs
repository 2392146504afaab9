/*
 * Drives the two main menus, FrmAna2 and AnaMenu, through the player harness, checking what a user
 * would see. Each test starts a scene with Oynat, which can also take typed commands, and then
 * sends more with Komut. It asserts on object activity, textures or sprite names, the camera's
 * music, the captured console output and the quit flag. The level 2 unlock is seeded by writing
 * the prefs file before the scene starts, since the base constructor deletes that file for every
 * test.
 */
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MenuTestleri : OyunTesti
{
    /// <summary>
    /// Runs twice: while locked, Btn2 shows the red texture and Txt2 stays hidden; once unlocked,
    /// Btn2 is blue and Txt2 is active.
    /// </summary>
    [Theory]
    [InlineData(false, "GlossyButtonRed")]
    [InlineData(true, "GlossyButtonBlue")]
    public void FrmAna2_acilirken_seviye_kilidi_ve_muzik(bool kilitAcik, string btn2Dokusu)
    {
        // The unlock is written before Oynat so the file is already there when the scene starts;
        // without it the level counts as locked.
        if (kilitAcik)
            Sahne2KilidiAcik();
        Oynat("FrmAna2");
        Assert.Equal(btn2Dokusu, Doku(Nesne("Btn2")));
        Assert.Equal(kilitAcik, Nesne("Txt2").activeSelf);
        AudioSource muzik = GameObject.Find("Main Camera").audio;
        // The music must be both playing and set to loop, not just started once.
        Assert.True(muzik.isPlaying && muzik.loop);
        Assert.Equal("BestofChiptune", muzik.clip.name);
    }

    [Fact]
    public void FrmAna2_StartGame_seviye_secimi_ve_reklam_yalnizca_ilk_basista()
    {
        // Oynat replaces cikti, so the matches counted below come only from this test's run.
        Oynat("FrmAna2", "click BtnStartGame");
        Assert.True(Nesne("UIRoot2").activeSelf);
        Assert.False(Nesne("UIRoot1").activeSelf);
        // A single "Interstitial " match means the first press showed exactly one ad.
        Assert.Single(Regex.Matches(cikti.ToString(), "Interstitial "));
        Komut("click BtnBack2");
        Assert.True(Nesne("UIRoot1").activeSelf && Nesne("BtnAbout").activeSelf && !Nesne("BtnBack").activeSelf);
        Assert.False(Nesne("UIRoot2").activeSelf);
        // The output is cumulative, so still finding one match after a second press proves the ad
        // is not shown again.
        Komut("click BtnStartGame");
        Assert.True(Nesne("UIRoot2").activeSelf);
        Assert.Single(Regex.Matches(cikti.ToString(), "Interstitial "));
    }

    [Fact]
    public void FrmAna2_About_ve_Back_basiliyken_hover_dokusu()
    {
        Oynat("FrmAna2", "click BtnAbout");
        Assert.True(Nesne("Yazilar").activeSelf && Nesne("BtnBack").activeSelf);
        Assert.False(Nesne("BtnStartGame").activeSelf || Nesne("BtnAbout").activeSelf || Nesne("BtnQuit").activeSelf);
        // Sends only the press, with no release, so the held state can be checked: green while
        // held, then blue again after a full click.
        Nesne("BtnBack").SendMessage("OnMouseDown");
        Assert.Equal("GlossyButtonGreen", Doku(Nesne("BtnBack")));
        Komut("click BtnBack");
        Assert.Equal("GlossyButtonBlue", Doku(Nesne("BtnBack")));
        Assert.True(Nesne("BtnStartGame").activeSelf && Nesne("BtnAbout").activeSelf && Nesne("BtnQuit").activeSelf);
        Assert.False(Nesne("Yazilar").activeSelf || Nesne("BtnBack").activeSelf);
    }

    [Fact]
    public void FrmAna2_Quit_programi_bitirir()
    {
        // A show command is queued after the quit click; the output must hold no "level FrmAna2"
        // line, and the prefs file must exist after quitting.
        Oynat("FrmAna2", "click BtnQuit", "show");
        Assert.True(Application.cikisIstendi);
        Assert.DoesNotContain("level FrmAna2", cikti.ToString());
        Assert.True(File.Exists(PlayerPrefs.dosya));
    }

    [Fact]
    public void ButonOverHover_About_ve_Back()
    {
        // Builds the four buttons and Yazilar by hand in an empty scene, so ButonOverHover is
        // tested without any menu scene around it.
        GameObject.sahne.Clear();
        GameObject[] kontrol = { Sahneler.Buton("BtnStartGame", null), Sahneler.Buton("BtnAbout", null), Sahneler.Buton("BtnBack", null), Sahneler.Buton("BtnQuit", null), Sahneler.Nesne("Yazilar") };
        // Each button gets its own script wired to the same five objects in a fixed order:
        // StartGame, About, Back, Quit, Yazilar. Awake is sent only after the fields are set.
        for (int i = 0; i < 4; i++)
        {
            ButonOverHover betik = kontrol[i].AddComponent<ButonOverHover>();
            betik.control_object_1 = kontrol[0];
            betik.control_object_2 = kontrol[1];
            betik.control_object_3 = kontrol[2];
            betik.control_object_4 = kontrol[3];
            betik.control_object_5 = kontrol[4];
            kontrol[i].SendMessage("Awake");
        }
        Assert.False(kontrol[2].activeSelf || kontrol[4].activeSelf);
        Komut("click BtnAbout");
        // The expected arrays follow the kontrol order: About shows only Back (index 2) and
        // Yazilar (index 4); Back reverses this.
        Assert.Equal(new[] { false, false, true, false, true }, System.Array.ConvertAll(kontrol, k => k.activeSelf));
        Komut("click BtnBack");
        Assert.Equal(new[] { true, true, false, true, false }, System.Array.ConvertAll(kontrol, k => k.activeSelf));
    }

    /// <summary>
    /// AnaMenu checks sprite names rather than textures: red while locked, green once unlocked.
    /// Lbl2 is enabled only when unlocked.
    /// </summary>
    [Theory]
    [InlineData(false, "GlossyButtonRed")]
    [InlineData(true, "GlossyButtonGreen")]
    public void AnaMenu_acilirken_seviye_kilidi_ve_muzik(bool kilitAcik, string btn2Sprite)
    {
        if (kilitAcik)
            Sahne2KilidiAcik();
        Oynat("AnaMenu");
        Assert.False(Nesne("UIRoot2").activeSelf || Nesne("Yazilar").activeSelf);
        Assert.Equal(btn2Sprite, Nesne("Btn2").GetComponent<UIButton>().normalSprite);
        Assert.Equal(kilitAcik, Nesne("Lbl2").GetComponent<UILabel>().enabled);
        Assert.True(GameObject.Find("Main Camera").audio.isPlaying);
    }

    [Fact]
    public void AnaMenu_NewGame_reklam_bir_kez_ve_geri_donus()
    {
        Oynat("AnaMenu", "click BtnNewGame");
        Assert.True(Nesne("UIRoot2").activeSelf);
        Assert.False(Nesne("UIRoot1").activeSelf);
        Komut("click BtnGeriDon");
        Assert.True(Nesne("UIRoot1").activeSelf);
        Assert.False(Nesne("UIRoot2").activeSelf);
        Komut("click BtnNewGame");
        // Two NewGame presses with a return in between must still yield exactly one interstitial.
        Assert.Single(Regex.Matches(cikti.ToString(), "Interstitial "));
    }

    [Fact]
    public void AnaMenu_About_Back_sonra_Quit()
    {
        Oynat("AnaMenu", "click BtnAbout");
        // One button does double duty: inside About it shows Back_Normal and returns; on the main
        // panel it shows Quit_Normal and quits.
        UIButton geriCikis = Nesne("BtnBackAndQuit").GetComponent<UIButton>();
        Assert.True(Nesne("Yazilar").activeSelf);
        Assert.False(Nesne("BtnNewGame").activeSelf || Nesne("BtnAbout").activeSelf);
        Assert.Equal("Back_Normal", geriCikis.normalSprite);
        Komut("click BtnBackAndQuit");
        Assert.False(Nesne("Yazilar").activeSelf);
        Assert.True(Nesne("BtnNewGame").activeSelf && Nesne("BtnAbout").activeSelf);
        Assert.Equal("Quit_Normal", geriCikis.normalSprite);
        // The first click only leaves About, so quitting must not be requested yet.
        Assert.False(Application.cikisIstendi);
        Komut("click BtnBackAndQuit");
        Assert.True(Application.cikisIstendi);
    }

    /// <summary>
    /// Btn1 always leads to Sahne1; a locked Btn2 leaves the player on AnaMenu; an unlocked Btn2
    /// leads to Sahne2.
    /// </summary>
    [Theory]
    [InlineData(false, "Btn1", "Sahne1")]
    [InlineData(false, "Btn2", "AnaMenu")]
    [InlineData(true, "Btn2", "Sahne2")]
    public void AnaMenu_seviye_butonlari_Loading_uzerinden(bool kilitAcik, string buton, string sahne)
    {
        if (kilitAcik)
            Sahne2KilidiAcik();
        // After one frame the active scene is Loading, unless the locked case stayed on AnaMenu.
        // One more frame reaches the target scene.
        Oynat("AnaMenu", "click BtnNewGame", "click " + buton, "frame");
        Assert.Equal(sahne == "AnaMenu" ? "AnaMenu" : "Loading", Oyuncu.sahneAdi);
        Komut("frame");
        Assert.Equal(sahne, Oyuncu.sahneAdi);
    }
}
