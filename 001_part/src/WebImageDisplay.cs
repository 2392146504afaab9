/*
 * Reads the first row of tbl_orgo at startup. It downloads the image at column index 2 into the
 * TexBackground UITexture and publishes column index 3 through the static
 * AnaMenuKodlari.GidilecekLink. GidilecekLink later opens that shared value as a URL. SayiArtir
 * sends an update that adds one to the toplamziyaret counter.
 */
using UnityEngine;
using System.Collections;
using MySql.Data;
using MySql.Data.MySqlClient;

public class WebImageDisplay : MonoBehaviour
{

    string Sorgu = "Select * From tbl_orgo";
    public string CnString = "Server=203.0.113.10;Database=game_db;User ID=game_user;Pooling=false;Password=<password>";
    string baglanti_linki = string.Empty;

    MySqlConnection Cn;
    MySqlCommand Cmd;
    MySqlDataReader Rs;
    UITexture TexBackground;
    UITexture Reklam;
    int ToplamKayit;
    WWW www;


    void Start()
    {
        ReklamVerileriAl();
    }

    void ReklamVerileriAl()
    {
        TexBackground = GameObject.Find("TexBackground").GetComponent<UITexture>();
        Cn = new MySqlConnection(CnString);
        Cmd = new MySqlCommand(Sorgu, Cn);
        // Open is outside the try, so a connection failure throws past the finally. Any failure
        // after Open still closes the connection.
        Cn.Open();
        try
        {
            Rs = Cmd.ExecuteReader();
            Rs.Read();
            baglanti_linki = Rs.GetString(2);
            www = new WWW(baglanti_linki);
            StartCoroutine(ResimYukle());
            // Writes the link into the static field on AnaMenuKodlari. GidilecekLink reads it from
            // there, so it stays empty until this query succeeds.
            AnaMenuKodlari.GidilecekLink = Rs.GetString(3);
            Debug.Log(AnaMenuKodlari.GidilecekLink);
            Rs.Close();
        }
        finally
        {
            Cn.Close();
        }
    }

    /// <summary>
    /// Runs only while ToplamKayit is 0, its default, since this class never assigns it. The UPDATE
    /// has no WHERE clause, so it increments toplamziyaret on every row of tbl_orgo.
    /// </summary>
    void SayiArtir()
    {
        Debug.Log("Çalıştı");
        if (ToplamKayit == 0)
        {
            Cn = new MySqlConnection(CnString);
            Cmd = new MySqlCommand("Update tbl_orgo set toplamziyaret=toplamziyaret+1;", Cn);
            Cn.Open();
            try
            {
                Cmd.ExecuteNonQuery();
            }
            finally
            {
                Cn.Close();
            }
        }
    }

    public IEnumerator ResimYukle()
    {
        // Waits for the download to complete before assigning the texture to TexBackground.
        yield return www;
        TexBackground.mainTexture = www.texture;
    }
    /// <summary>
    /// Opens whatever AnaMenuKodlari.GidilecekLink holds. That is an empty string until
    /// ReklamVerileriAl has read it.
    /// </summary>
    void GidilecekLink()
    {
        Debug.Log("Çalıştı");
        Application.OpenURL(AnaMenuKodlari.GidilecekLink);
    }

}
