// The player: plays Unity's part. It loads a scene, runs the frames (FixedUpdate, Update, OnGUI, then
// OnDestroy and the level asked for) and hands what is typed to the scripts: touches, keys, clicks
// and contacts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Oyuncu
{
    /// <summary>
    /// Set only after Sahneler.Kur succeeds, so an unknown level keeps the old name.
    /// </summary>
    public static string sahneAdi;
    /// <summary>
    /// Queued by "touch" lines; every frame of the next "frame" command sees all of them, and then
    /// they are dropped.
    /// </summary>
    static List<Touch> dokunmalar = new List<Touch>();
    /// <summary>
    /// Set by "key"; only the next frame sees it.
    /// </summary>
    static KeyCode tus;

    /// <summary>
    /// Builds the first scene, then runs one command per input line until Quit or end of input. A
    /// line like "touch 10" raises IndexOutOfRangeException and is echoed as "? touch 10", and
    /// reading goes on; other exception types are not caught here.
    /// </summary>
    public static void Main(string[] args)
    {
        PlayerPrefs.Oku();
        Yukle(args.Length > 0 ? args[0] : "FrmAna2");
        string satir;
        while (!Application.cikisIstendi && (satir = Console.ReadLine()) != null)
        {
            try
            {
                Komut(satir);
            }
            catch (Exception hata) when (hata is FormatException || hata is ArgumentException || hata is IndexOutOfRangeException)
            {
                Console.WriteLine("? " + satir);
            }
        }
        PlayerPrefs.Save();
    }

    // The first scene, as at the program's start.
    public static void Yukle(string sahne)
    {
        // Without this, a Quit asked for earlier would stop the new run at once.
        Application.cikisIstendi = false;
        Application.LoadLevel(sahne);
        // LoadLevel only records the name, so the scene is built here rather than at the end of a
        // frame.
        SahneDegistir();
    }

    static void SahneDegistir()
    {
        string ad = Application.istenenSahne;
        // Cleared before building, so a LoadLevel from the new scene's Awake or Start stays
        // pending until the end of the next frame.
        Application.istenenSahne = null;
        // Kur returns false before sending OnDestroy or clearing, so the old scene survives an
        // unknown name.
        if (!Sahneler.Kur(ad))
        {
            Console.WriteLine("no level " + ad);
            return;
        }
        sahneAdi = ad;
        // Every script gets Awake before any script gets Start.
        Gonder("Awake");
        Gonder("Start");
    }

    // A message to the scripts of the active objects, in the order the scripts were created.
    internal static void Gonder(string mesaj)
    {
        // The ToList snapshot lets handlers add or destroy objects mid-loop; Contains skips
        // scripts whose object an earlier handler destroyed.
        foreach (MonoBehaviour betik in GameObject.sahne.SelectMany(n => n.GetComponents<MonoBehaviour>()).OrderBy(b => b.sira).ToList())
            if (betik.gameObject.activeInHierarchy && GameObject.sahne.Contains(betik.gameObject))
                betik.Cagir(mesaj);
    }

    static void Kare()
    {
        Input.touches = dokunmalar.ToArray();
        Input.basilanTus = tus;
        tus = KeyCode.None;
        Gonder("FixedUpdate");
        Gonder("Update");
        Gonder("OnGUI");
        // A level that was asked for is built only after OnGUI, so the whole frame runs in the old
        // scene.
        if (Application.istenenSahne != null)
            SahneDegistir();
    }

    public static void Komut(string satir)
    {
        string[] p = satir.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (p.Length == 0)
            return;
        switch (p[0])
        {
            case "frame":
                // "frame 5" runs five frames and stops early on Quit; with no count it runs one.
                int kareSayisi = p.Length > 1 ? int.Parse(p[1]) : 1;
                for (int i = 0; i < kareSayisi && !Application.cikisIstendi; i++)
                    Kare();
                // "frame 0" runs nothing but still drops the queued touches.
                dokunmalar.Clear();
                break;
            case "touch":
                // "touch 100.5 200 Began 1" gives position (100.5, 200), phase Began and finger 1;
                // the finger defaults to 0, and the phase must match the enum's case.
                dokunmalar.Add(new Touch { position = new Vector2(Sayi(p[1]), Sayi(p[2])), phase = Enum.Parse<TouchPhase>(p[3]), fingerId = p.Length > 4 ? int.Parse(p[4]) : 0 });
                break;
            case "key":
                tus = Enum.Parse<KeyCode>(p[1]);
                break;
            case "click":
                // Only active objects are found; with duplicate names, the first one created wins.
                GameObject nesne = GameObject.Find(p[1]);
                if (nesne == null)
                {
                    Console.WriteLine(p[1] + " is not active: it can't be clicked");
                    break;
                }
                // Set only when both x and y follow; otherwise the last position stays.
                if (p.Length > 3)
                    Input.mousePosition = new Vector3(Sayi(p[2]), Sayi(p[3]), 0);
                // Sent only to scripts on the clicked object itself, in this order; a
                // UIButtonMessage answers OnClick.
                foreach (string mesaj in new[] { "OnMouseDown", "OnMouseUp", "OnMouseUpAsButton", "OnClick" })
                    nesne.SendMessage(mesaj);
                break;
            case "enter":
            case "stay":
            case "exit":
            case "hit":
                Temas(p[0], p[1]);
                break;
            case "show":
                Goster();
                break;
            default:
                Console.WriteLine("? " + satir);
                break;
        }
    }

    static float Sayi(string s)
    {
        // Uses the invariant culture, so "1.5" parses the same under any locale.
        return float.Parse(s, CultureInfo.InvariantCulture);
    }

    // The physics stand-in: a contact between the cube and NAME, told to the scripts of both.
    static void Temas(string tur, string ad)
    {
        GameObject kup = GameObject.Find("Orgo"), nesne = GameObject.Find(ad);
        if (kup == null || nesne == null)
        {
            Console.WriteLine((kup == null ? "Orgo" : ad) + " is not active");
            return;
        }
        if (tur == "hit")
        {
            kup.SendMessage("OnCollisionEnter", new Collision { gameObject = nesne });
            nesne.SendMessage("OnCollisionEnter", new Collision { gameObject = kup });
            return;
        }
        string mesaj = tur == "enter" ? "OnTriggerEnter" : tur == "stay" ? "OnTriggerStay" : "OnTriggerExit";
        kup.SendMessage(mesaj, nesne.collider);
        nesne.SendMessage(mesaj, kup.collider);
    }

    static void Goster()
    {
        Console.WriteLine("level " + sahneAdi);
        foreach (GameObject nesne in GameObject.sahne.Where(n => n.activeInHierarchy))
        {
            List<string> s = new List<string> { nesne.name };
            if (nesne.GetComponent<TextMesh>() != null)
                s.Add("text=" + nesne.GetComponent<TextMesh>().text);
            if (nesne.guiText != null)
                s.Add("text=" + nesne.guiText.text);
            foreach (Texture doku in new[] { nesne.renderer?.material.mainTexture, nesne.guiTexture?.texture, nesne.GetComponent<UITexture>()?.mainTexture })
                if (doku != null)
                    s.Add("texture=" + (doku.name ?? ((Texture2D)doku).bytes.Length + " bytes"));
            if (nesne.GetComponent<UIButton>() != null)
                s.Add("sprite=" + nesne.GetComponent<UIButton>().normalSprite);
            if (nesne.GetComponent<UILabel>() != null)
                s.Add("label=" + (nesne.GetComponent<UILabel>().enabled ? "on" : "off"));
            if (nesne.rigidbody != null)
                s.Add("velocity=" + nesne.rigidbody.velocity);
            if (nesne.audio != null)
                s.Add("clip=" + nesne.audio.clip?.name + (nesne.audio.isPlaying ? " playing" : ""));
            Console.WriteLine(string.Join("  ", s));
        }
        foreach (KeyValuePair<string, string> a in PlayerPrefs.anahtarlar)
            Console.WriteLine("pref " + a.Key + "=" + a.Value);
    }
}
