/*
 * Plays the game scenes Sahne1 and Sahne2 through typed touch, frame, hit, enter, exit, stay, key
 * and click commands. The tests check the joystick output, the force pushing the cube and the
 * camera rig. They also cover one jump per landing, the speed and gravity zones, and coin and star
 * counts. Further tests check the finish marker, the spinning pickups, and the scene changes that
 * pass through Loading. The unlock written when Sahne1 is finished is read back by both menus
 * within one test, because Oynat does not rerun the constructor that deletes the prefs file.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class SahneTestleri : OyunTesti
{
    // The cube's joystick (id 0) sits at the bottom left: its centre is at 256, 172 in touch pixels.
    static Joystick KupJoystigi()
    {
        return (Joystick)Nesne("Orgo").GetComponent(typeof(Joystick));
    }

    static Vector3 Hiz()
    {
        return Nesne("Orgo").rigidbody.velocity;
    }

    [Fact]
    public void Joystick_dokunma_yaricapta_kalir_birakinca_sifirlanir()
    {
        // A Began touch at the centre followed by a move 64 px right reads 0.5, matching a 128 px
        // reach for a full stick.
        Oynat("Sahne1", "touch 256 172 Began", "frame", "touch 320 172 Moved", "frame");
        Assert.Equal(0.5f, KupJoystigi().sonuc.x, 3);
        // An offset of 400, 300 lies far past the reach, so the result is clamped to length 1
        // while still pointing up and right.
        Komut("touch 656 472 Moved", "frame");
        Assert.Equal(1f, KupJoystigi().sonuc.magnitude, 3);
        Assert.True(KupJoystigi().sonuc.x > 0 && KupJoystigi().sonuc.y > 0);
        // A frame with no new touch line resets the output to zero, so a touch lasts only for its
        // own frame.
        Komut("frame");
        Assert.Equal(0f, KupJoystigi().sonuc.magnitude);
    }

    [Fact]
    public void Joystick_alani_disindaki_dokunma_sayilmaz()
    {
        // A touch that begins at 640, 360 is outside joystick 0's area, and moving it later does
        // not capture the stick.
        Oynat("Sahne1", "touch 640 360 Began", "frame", "touch 700 360 Moved", "frame");
        Assert.Equal(0f, KupJoystigi().sonuc.magnitude);
    }

    [Theory]
    [InlineData(HareketModu.SadeceX, 0.5f, 0f)]
    [InlineData(HareketModu.SadeceY, 0f, 0.5f)]
    public void Joystick_kilitli_eksen_sifir_kalir(HareketModu eksen, float x, float y)
    {
        Oynat("Sahne1");
        // The axis lock is set after the scene starts but before the diagonal 64, 64 move. Only
        // the free axis reads 0.5.
        KupJoystigi().hareketEkseni = eksen;
        Komut("touch 256 172 Began", "frame", "touch 320 236 Moved", "frame");
        Assert.Equal(x, KupJoystigi().sonuc.x, 3);
        Assert.Equal(y, KupJoystigi().sonuc.y, 3);
    }

    [Theory]
    [InlineData(0, 300, true)]
    [InlineData(0, 900, false)]
    [InlineData(1, 900, true)]
    public void Dinamik_joystick_yalnizca_kendi_yarisinda_cikar(int id, float x, bool cikar)
    {
        // A bare dynamic joystick in an empty scene, with Start sent by hand. Id 0 appears for a
        // touch at x 300 but not at 900; id 1 appears at 900.
        GameObject.sahne.Clear();
        Joystick joystick = Sahneler.Nesne("Joystick").AddComponent<Joystick>();
        joystick.id = id;
        joystick.dinamikKonumlandir = true;
        joystick.gameObject.SendMessage("Start");
        Komut("touch " + x + " 300 Began", "frame", "touch " + (x + 64) + " 300 Moved", "frame");
        Assert.Equal(cikar ? 0.5f : 0f, joystick.sonuc.x, 3);
    }

    [Fact]
    public void Kup_kamera_eksenlerinde_seviyenin_gucuyle_itilir_Escape_cikar()
    {
        Oynat("Sahne1");
        // Turning the rig 90 degrees about y points its right axis along -z, so the push shows on
        // z and x stays zero.
        Nesne("KameraRig").transform.Rotate(0, 90, 0);
        Komut("touch 256 172 Began", "frame", "touch 320 172 Moved", "frame 2");
        // One step at half stick: 0.5 x 125 x 0.02 along the rig's right, which now points to -z.
        Assert.Equal(-1.25f, Hiz().z, 3);
        Assert.Equal(0f, Hiz().x, 3);
        Assert.False(Application.cikisIstendi);
        // Escape only requests quitting once a frame has run.
        Komut("key Escape", "frame");
        Assert.True(Application.cikisIstendi);
    }

    [Fact]
    public void Kamera_kupu_izler_ve_ikinci_joystickle_doner()
    {
        Oynat("Sahne1");
        // The cube is moved after the scene starts; one frame later the rig's x must match it,
        // showing that the rig follows the cube.
        Nesne("Orgo").transform.position = new Vector3(10, 0, 0);
        Vector3 kameraOnu = Nesne("Main Camera").transform.forward;
        // The trailing 1 sends the touch as finger 1, which drives the second joystick; its
        // diagonal move both turns the rig and tilts the camera.
        Komut("touch 1024 172 Began 1", "frame", "touch 1088 236 Moved 1", "frame");
        Transform rig = Nesne("KameraRig").transform;
        Assert.Equal(10f, rig.position.x);
        // Half stick right turns the rig by 0.5 x -120 x 0.02 = -1.2 degrees about y.
        Assert.Equal(Math.Sin(-1.2 * Math.PI / 180), rig.forward.x, 4);
        Assert.NotEqual(kameraOnu.y, Nesne("Main Camera").transform.forward.y);
    }

    [Theory]
    [InlineData("Sahne1", "1100 160 Stationary", 150f)]
    [InlineData("Sahne2", "1100 200 Began", 80f)]
    public void Zipla_tusu_bir_kez_ziplatir_sonraki_carpismadan_sonra(string sahne, string dokunma, float hiz)
    {
        // The same touch in two frames must jump only once: y velocity is 150 in Sahne1 and 80 in
        // Sahne2. The base constructor resets the static canJump, so earlier tests cannot block
        // this jump.
        Oynat(sahne, "touch " + dokunma, "frame", "touch " + dokunma, "frame");
        Assert.Equal(hiz, Hiz().y, 3);
        // Hitting KucukSilindir re-enables jumping, so the next touch adds another full jump: 2 x
        // 150 = 300, or 2 x 80 = 160.
        Komut("hit KucukSilindir", "touch " + dokunma, "frame");
        Assert.Equal(2 * hiz, Hiz().y, 3);
    }

    [Fact]
    public void Zipla_tusu_Sahne1de_dokunmanin_basladigi_karede_ziplatmaz()
    {
        // In Sahne1 a Began touch on the jump area does nothing, and canJump stays true for a
        // later touch.
        Oynat("Sahne1", "touch 1100 160 Began", "frame", "touch 10 10 Stationary", "frame");
        Assert.Equal(0f, Hiz().y);
        Assert.True(ZiplamaKontrolu.canJump);
    }

    [Fact]
    public void Hiz_ve_yercekimi_bolgeleri()
    {
        // Entering HizBolgesi raises the static force to 10000, and leaving it brings the force
        // back to 40. Two stays in YercekimiBolgesi play the sound and leave y velocity at 4.
        Oynat("Sahne2", "enter HizBolgesi");
        Assert.Equal(10000f, KupHareket.gucMiktari);
        Komut("exit HizBolgesi", "stay YercekimiBolgesi", "stay YercekimiBolgesi");
        Assert.Equal(40f, KupHareket.gucMiktari);
        Assert.Contains("PlayOneShot Alien Wierdness", cikti.ToString());
        Assert.Equal(4f, Hiz().y, 3);
    }

    [Fact]
    public void Sahne1_altinlar_bitis_ve_menulerin_okudugu_kilit()
    {
        // One coin reads "10 / 560", so each coin is worth 10 and all 56 are needed. With 55
        // collected, touching KucukSilindir does not finish the level.
        Oynat("Sahne1", "enter Altin1", "frame");
        Assert.Equal("10 / 560", GameObject.Find("TxtPuan").GetComponent<TextMesh>().text);
        Assert.Null(GameObject.Find("Altin1"));
        for (int i = 2; i <= 55; i++)
            Komut("enter Altin" + i);
        Komut("enter KucukSilindir");
        Assert.Null(GameObject.Find("OyunTamamlama"));
        Komut("enter Altin56", "enter KucukSilindir");
        Assert.NotNull(GameObject.Find("OyunTamamlama"));
        Assert.Null(GameObject.Find("Orgo"));

        // A new Oynat keeps the prefs file, so both menus now show level 2 as unlocked.
        Oynat("FrmAna2");
        Assert.Equal("GlossyButtonBlue", Doku(Nesne("Btn2")));
        Oynat("AnaMenu");
        Assert.Equal("GlossyButtonGreen", Nesne("Btn2").GetComponent<UIButton>().normalSprite);
    }

    [Fact]
    public void Sahne1_zemine_dusunce_Loading()
    {
        Oynat("Sahne1", "hit Zemin", "frame");
        Assert.Equal("Loading", Oyuncu.sahneAdi);
    }

    [Fact]
    public void Sahne2_bitis_uc_yildiz_ve_350_ister()
    {
        // Sahne2 needs all 35 coins (350) and all three stars; with only two stars, KucukSilindir
        // does not finish the level.
        Oynat("Sahne2", "enter Yildiz1", "enter Yildiz2");
        for (int i = 1; i <= 35; i++)
            Komut("enter Altin" + i);
        Komut("enter KucukSilindir", "frame");
        Assert.Null(GameObject.Find("OyunTamamlama"));
        Assert.Equal("350 / 350", Nesne("TxtCoins").GetComponent<TextMesh>().text);
        Komut("enter Yildiz3", "enter KucukSilindir", "frame");
        Assert.Equal("3 / 3", Nesne("TxtStars").GetComponent<TextMesh>().text);
        Assert.NotNull(GameObject.Find("OyunTamamlama"));
        Assert.Null(GameObject.Find("Orgo"));
    }

    [Fact]
    public void Altin_yildiz_ve_bitis_isareti_her_fizik_adiminda_doner()
    {
        Oynat("Sahne2");
        // The finish marker is hidden until the level ends, so it is switched on by hand here. One
        // frame tilts each coin and star by 2 degrees and turns the marker 6 degrees about y.
        Nesne("OyunTamamlama").SetActive(true);
        Komut("frame");
        Assert.Equal(-Math.Sin(2 * Math.PI / 180), Nesne("Altin1").transform.forward.y, 4);
        Assert.Equal(Math.Sin(2 * Math.PI / 180), Nesne("Yildiz1").transform.right.y, 4);
        Assert.Equal(Math.Sin(6 * Math.PI / 180), Nesne("OyunTamamlama").transform.forward.x, 4);
    }

    [Fact]
    public void Menu_butonu_Loading_uzerinden_FrmAna2()
    {
        // The in-game menu button passes through Loading and lands on FrmAna2, not AnaMenu.
        Oynat("Sahne2", "click BtnAnaMenu", "frame");
        Assert.Equal("Loading", Oyuncu.sahneAdi);
        Komut("frame");
        Assert.Equal("FrmAna2", Oyuncu.sahneAdi);
    }
}
