/*
 * Fetches ad data at startup. It reads the first row of tbl_orgo from a MySQL server, downloads
 * the image whose URL is in column index 2 into the "Reklam" GUITexture, and stores column index 3
 * in a hidden GUIText. A mouse click on this object then opens that stored text as a URL.
 */
using UnityEngine;
using System.Collections;
using MySql.Data;
using MySql.Data.MySqlClient;

public class ReklamKodlari2 : MonoBehaviour {

    MySqlConnection Cn;      MySqlCommand Cmd;      MySqlDataReader Rs;
    MySqlConnection Cn2;      MySqlCommand Cmd2;      MySqlDataReader Rs2;

    string Sorgu = "Select * From tbl_orgo";
    public string CnString = "Server=203.0.113.10;Database=game_db;User ID=game_user;Pooling=false;Password=<password>";
    string baglanti_linki = string.Empty;

    GUITexture Reklam;
    GUIText TxtGidilecekLink, TxtToplamZiyaret;

    WWW www;
	// Use this for initialization
	void Start () {
        ReklamVerileriAl();
    }

    /// <summary>
    /// TxtGidilecekLink is only disabled, not emptied, so its text still holds the link for
    /// OnMouseDown to open.
    /// </summary>
    void ReklamVerileriAl() 
    {
        TxtGidilecekLink = GameObject.Find("TxtGidilecekLink").guiText;
        TxtGidilecekLink.enabled = false;

        Cn = new MySqlConnection(CnString);
        Cmd = new MySqlCommand(Sorgu, Cn);
        // Open sits outside the try, so a failed connection throws before the finally and nothing
        // after it runs. Only a failure after Open reaches Close.
        Cn.Open();
        try
        {
            Rs = Cmd.ExecuteReader();
            // The result of Read is not checked, so only the first row is used. If the table is
            // empty, the GetString calls that follow throw.
            Rs.Read();
            Reklam = GameObject.Find("Reklam").guiTexture;
            baglanti_linki = Rs.GetString(2);

            www = new WWW(baglanti_linki);
            // The coroutine only waits on www, which was created from the URL read just before.
            // The reader and connection can therefore close while the download continues.
            StartCoroutine(ResimYukle());
            TxtGidilecekLink.text = Rs.GetString(3);
            Rs.Close();
        }
        finally
        {
            Cn.Close();
        }
    }


    public IEnumerator ResimYukle()
    {
        // Yielding a WWW object suspends the coroutine until the download finishes. Only then is
        // the downloaded texture assigned.
        yield return www;
        Reklam.texture = www.texture;
    }

	void OnMouseDown () {
        Application.OpenURL(TxtGidilecekLink.text);
	}
}
