/*
 * Tests the ads that the menus and the Loading scene read from the MariaDB table tbl_orgo. The
 * constructor writes a small image file and stores a single row pointing at its file URI. Each
 * test then checks the shown texture bytes, the link, the OpenURL output and the visit counter.
 * Other tests cover an empty table, and the Loading scene taking its image from an environment
 * variable.
 */
using System;
using System.IO;
using MySql.Data.MySqlClient;
using UnityEngine;
using Xunit;

// Needs the MariaDB that db/setup.sh makes.
public class ReklamTestleri : OyunTesti
{
    const string link = "http://reklam.example/orgo";
    /// <summary>
    /// These bytes are only compared back byte for byte with what the game shows.
    /// </summary>
    readonly byte[] resim = { 1, 2, 3, 4, 5, 6, 7 };
    readonly string resimAdresi;

    public ReklamTestleri()
    {
        string dosya = Path.GetFullPath("reklam-testi.png");
        File.WriteAllBytes(dosya, resim);
        // A file URI, so the game can load the image by address the same way as a remote one.
        resimAdresi = new Uri(dosya).AbsoluteUri;
        // The table is emptied first, so each test starts with exactly one ad row.
        Sorgu("Delete From tbl_orgo");
        Sorgu("Insert Into tbl_orgo (ad, resim, link) Values (@ad, @resim, @link)");
    }

    /// <summary>
    /// Every call binds all three parameters whether or not the SQL uses them. ExecuteScalar
    /// returns the first column of the first row, so statements that return no rows give back
    /// nothing useful.
    /// </summary>
    object Sorgu(string sql)
    {
        using (MySqlConnection baglanti = new MySqlConnection(Sahneler.GAME_DB))
        {
            MySqlCommand komut = new MySqlCommand(sql, baglanti);
            komut.Parameters.AddWithValue("@ad", "deneme");
            komut.Parameters.AddWithValue("@resim", resimAdresi);
            komut.Parameters.AddWithValue("@link", link);
            baglanti.Open();
            return komut.ExecuteScalar();
        }
    }

    [Fact]
    public void FrmAna2_veritabani_reklami_ve_tiklama()
    {
        Oynat("FrmAna2", "click Reklam");
        Assert.Equal(resim, ((Texture2D)GameObject.Find("Reklam").guiTexture.texture).bytes);
        Assert.Equal(link, GameObject.Find("TxtGidilecekLink").guiText.text);
        Assert.Contains("OpenURL " + link, cikti.ToString());
    }

    [Fact]
    public void AnaMenu_veritabani_reklami_tiklama_ziyareti_sayar()
    {
        Oynat("AnaMenu", "click TexBackground");
        Assert.Equal(resim, ((Texture2D)GameObject.Find("TexBackground").GetComponent<UITexture>().mainTexture).bytes);
        Assert.Equal(link, AnaMenuKodlari.GidilecekLink);
        Assert.Contains("OpenURL " + link, cikti.ToString());
        // After a single click, the row's toplamziyaret must read 1.
        Assert.Equal(1, Convert.ToInt32(Sorgu("Select toplamziyaret From tbl_orgo Where link = @link")));
    }

    [Fact]
    public void Reklam_satiri_yokken_hata_yazilir_menu_calisir()
    {
        // With the table empty, the error text is printed to the output, yet NewGame still opens
        // the level panel.
        Sorgu("Delete From tbl_orgo");
        Oynat("AnaMenu", "click BtnNewGame");
        Assert.Contains("MySqlException", cikti.ToString());
        Assert.True(Nesne("UIRoot2").activeSelf);
    }

    [Fact]
    public void Loading_reklam_resmi_sonra_istenen_seviye()
    {
        // The variable is set only around Oynat and cleared in finally, so later tests never see
        // it, even if Oynat throws. The static levelname picks where Loading goes next.
        Environment.SetEnvironmentVariable("AD_IMAGE_URL", resimAdresi);
        SahneYukle.levelname = "Sahne2";
        try
        {
            Oynat("Loading");
        }
        finally
        {
            Environment.SetEnvironmentVariable("AD_IMAGE_URL", null);
        }
        Assert.Equal(resim, ((Texture2D)GameObject.Find("Reklam").guiTexture.texture).bytes);
        Komut("frame");
        Assert.Equal("Sahne2", Oyuncu.sahneAdi);
    }
}
