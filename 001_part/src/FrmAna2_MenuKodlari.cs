/*
 * Sets up the FrmAna2 menu scene. Awake loads button textures from Resources, finds the menu and
 * level buttons by name, and sets the starting visibility of the menu buttons. It then calls
 * SahneAyarlari to decide which level buttons stay usable, starts looping music and arms the
 * one-time ad flag that ButonStartGame reads. SahneAyarlari locks a level button by destroying
 * every script on it and by swapping its texture. Because SahneAyarlari uses both the textures and
 * the button references, it must run after they are loaded.
 */
using UnityEngine;

public class FrmAna2_MenuKodlari : MonoBehaviour
{
    #region Değişkenlerin Tanımlanması
    /// <summary>
    /// Only tex_Normal, tex_Hover and tex_Red are loaded in this class; the about, back and quit
    /// textures are declared but never given a value here.
    /// </summary>
    Texture2D tex_Normal, tex_Hover, tex_Red, texAbout_Normal, texAbout_Hover, texBack_Normal, texBack_Hover, texQuit_Normal, texQuit_Hover;
    /// <summary>
    /// Btn1 to Btn15 are the level buttons, and Txt1 and Txt2 are label objects. All of them are
    /// fetched by name in Awake.
    /// </summary>
    GameObject BtnStartGame, BtnAbout, BtnBack, BtnQuit, Btn1, Btn2, Btn3, Btn4, Btn5, Btn6, Btn7, Btn8, Btn9, Btn10, Btn11, Btn12, Btn13, Btn14, Btn15, Txt1, Txt2;
    public static int MenuDurum = 0;
    /// <summary>
    /// Static, so ButonStartGame can read and clear it. Awake sets it to 1, and a clear lasts until
    /// this script wakes again.
    /// </summary>
    public static int reklamsayisi = 0;
    string SahneAktiflikDurumu = string.Empty;
    string SahneDurum1 = string.Empty;
    string SahneDurum2 = string.Empty;
    string SahneDurum3 = string.Empty;
    #endregion

    #region Awake
    void Awake()
    {

        // Resources.Load returns null when no asset of that name exists, and SahneAyarlari later
        // assigns these values straight to materials.
        tex_Normal = Resources.Load<Texture2D>("GlossyButtonBlue");
        tex_Hover = Resources.Load<Texture2D>("GlossyButtonGreen");
        tex_Red = Resources.Load<Texture2D>("GlossyButtonRed");


        // These four are found before any of them is deactivated, because Find skips inactive
        // objects. BtnBack is then hidden so the menu opens with start, about and quit showing.
        BtnStartGame = GameObject.Find("BtnStartGame").gameObject;
        BtnAbout = GameObject.Find("BtnAbout").gameObject;
        BtnBack = GameObject.Find("BtnBack").gameObject;
        BtnQuit = GameObject.Find("BtnQuit").gameObject;

        BtnStartGame.SetActive(true);
        BtnAbout.SetActive(true);
        BtnBack.SetActive(false);
        BtnQuit.SetActive(true);
        // Every level button and both labels must be active when Awake runs, or Find returns null
        // and the .gameObject access throws.
        Btn1 = GameObject.Find("Btn1").gameObject;
        Btn2 = GameObject.Find("Btn2").gameObject;
        Btn3 = GameObject.Find("Btn3").gameObject;
        Btn4 = GameObject.Find("Btn4").gameObject;
        Btn5 = GameObject.Find("Btn5").gameObject;
        Btn6 = GameObject.Find("Btn6").gameObject;
        Btn7 = GameObject.Find("Btn7").gameObject;
        Btn8 = GameObject.Find("Btn8").gameObject;
        Btn9 = GameObject.Find("Btn9").gameObject;
        Btn10 = GameObject.Find("Btn10").gameObject;
        Btn11 = GameObject.Find("Btn11").gameObject;
        Btn12 = GameObject.Find("Btn12").gameObject;
        Btn13 = GameObject.Find("Btn13").gameObject;
        Btn14 = GameObject.Find("Btn14").gameObject;
        Btn15 = GameObject.Find("Btn15").gameObject;
        Txt1 = GameObject.Find("Txt1").gameObject;
        Txt2 = GameObject.Find("Txt2").gameObject;
        // Called only after the textures and all button references are set, since SahneAyarlari
        // reads tex_Normal, tex_Red and Btn2 to Btn15.
        SahneAyarlari();
        //Müzik Ayarları


        AudioClip myAudioClip = (AudioClip)Resources.Load("Music/BestofChiptune", typeof(AudioClip));
        // Adds an AudioSource to the camera and loops the same chiptune clip that AnaMenuKodlari
        // also uses.
        GameObject.Find("Main Camera").AddComponent<AudioSource>();
        AudioSource newAudioSource = GameObject.Find("Main Camera").GetComponent<AudioSource>();
        newAudioSource.clip = myAudioClip;

        newAudioSource.loop = true;
        newAudioSource.Play();
        //Müzik Ayarları Bitti

        //Reklam Ayarları
        reklamsayisi = 1; //Reklamın sadece 1 defa çalışması için yazıldı

    }

    /// <summary>
    /// GetString returns an empty string for a missing key, so only the stored value "Evet" takes
    /// the first branch. In that branch Btn2 gets the blue normal texture, Txt2 is shown, and the
    /// scripts on Btn3 to Btn15 are removed.
    /// </summary>
    void SahneAyarlari()
    {
        SahneAktiflikDurumu = PlayerPrefs.GetString("BelleTra.Orgo.Sahne2");
        if (SahneAktiflikDurumu == "Evet")
        {

            Btn2.renderer.material.mainTexture = tex_Normal;
            Txt2.SetActive(true);

            #region Diğer Basamakları Kilitleme
            // GetComponents<MonoBehaviour> returns every script on that one object, not on its
            // children. Destroy removes them at the end of the frame, so the button stays visible
            // but stops reacting to its scripted clicks and hovers.
            MonoBehaviour[] scrpts1 = Btn3.GetComponents<MonoBehaviour>();
            foreach (MonoBehaviour scrpt in scrpts1)
            {
                Destroy(scrpt);
            }
            #endregion

            #region Diğer Basamakları Kilitleme
            MonoBehaviour[] scrpts2 = Btn4.GetComponents<MonoBehaviour>();
            foreach (MonoBehaviour scrpt in scrpts2)
            {
                Destroy(scrpt);
            }
            #endregion

            #region Diğer Basamakları Kilitleme
            MonoBehaviour[] scrpts3 = Btn5.GetComponents<MonoBehaviour>();
            foreach (MonoBehaviour scrpt in scrpts3)
            {
                Destroy(scrpt);
            }
            #endregion

            #region Diğer Basamakları Kilitleme
            MonoBehaviour[] scrpts4 = Btn6.GetComponents<MonoBehaviour>();
            foreach (MonoBehaviour scrpt in scrpts4)
            {
                Destroy(scrpt);
            }
            #endregion

            #region Diğer Basamakları Kilitleme
            MonoBehaviour[] scrpts5 = Btn7.GetComponents<MonoBehaviour>();
            foreach (MonoBehaviour scrpt in scrpts5)
            {
                Destroy(scrpt);
            }
            #endregion

            #region Diğer Basamakları Kilitleme
            MonoBehaviour[] scrpts6 = Btn8.GetComponents<MonoBehaviour>();
            foreach (MonoBehaviour scrpt in scrpts6)
            {
                Destroy(scrpt);
            }
            #endregion

            #region Diğer Basamakları Kilitleme
            MonoBehaviour[] scrpts7 = Btn9.GetComponents<MonoBehaviour>();
            foreach (MonoBehaviour scrpt in scrpts7)
            {
                Destroy(scrpt);
            }
            #endregion

            #region Diğer Basamakları Kilitleme
            MonoBehaviour[] scrpts8 = Btn10.GetComponents<MonoBehaviour>();
            foreach (MonoBehaviour scrpt in scrpts8)
            {
                Destroy(scrpt);
            }
            #endregion

            #region Diğer Basamakları Kilitleme
            MonoBehaviour[] scrpts9 = Btn11.GetComponents<MonoBehaviour>();
            foreach (MonoBehaviour scrpt in scrpts9)
            {
                Destroy(scrpt);
            }
            #endregion

            #region Diğer Basamakları Kilitleme
            MonoBehaviour[] scrpts10 = Btn12.GetComponents<MonoBehaviour>();
            foreach (MonoBehaviour scrpt in scrpts10)
            {
                Destroy(scrpt);
            }
            #endregion

            #region Diğer Basamakları Kilitleme
            MonoBehaviour[] scrpts11 = Btn13.GetComponents<MonoBehaviour>();
            foreach (MonoBehaviour scrpt in scrpts11)
            {
                Destroy(scrpt);
            }
            #endregion

            #region Diğer Basamakları Kilitleme
            MonoBehaviour[] scrpts12 = Btn14.GetComponents<MonoBehaviour>();
            foreach (MonoBehaviour scrpt in scrpts12)
            {
                Destroy(scrpt);
            }
            #endregion

            #region Diğer Basamakları Kilitleme
            MonoBehaviour[] scrpts13 = Btn15.GetComponents<MonoBehaviour>();
            foreach (MonoBehaviour scrpt in scrpts13)
            {
                Destroy(scrpt);
            }
            #endregion
        }
        else
        {
            #region Diğer Basamakları Kilitleme
            // In this branch only Btn2 loses its scripts and gets the red texture, with Txt2
            // hidden. Btn3 to Btn15 keep their scripts.
            MonoBehaviour[] scrpts14 = Btn2.GetComponents<MonoBehaviour>();
            foreach (MonoBehaviour scrpt in scrpts14)
            {
                Destroy(scrpt);
            }
            #endregion

            Btn2.renderer.material.mainTexture = tex_Red;
            Txt2.SetActive(false);

        }
    }
    #endregion
}
