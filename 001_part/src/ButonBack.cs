/*
 * Mouse press and release toggle this object's texture between hover and normal. A completed click
 * on the object named "BtnBack" brings back the start, about and quit objects with set textures,
 * and hides itself and Yazilar.
 */
using UnityEngine;

public class ButonBack : MonoBehaviour
{

    public Texture2D tex_Normal, tex_Hover, first_tex_Normal, second_tex_Normal;
    GameObject BtnStartGame, BtnAbout, BtnBack, BtnQuit, Yazilar;

    /// <summary>
    /// Find runs in Awake and sees only active objects. So all five names, including Back and
    /// Yazilar, must be active when this object wakes up, or the later SetActive calls in the click
    /// handler throw.
    /// </summary>
    void Awake()
    {
        BtnStartGame = GameObject.Find("BtnStartGame");
        BtnAbout = GameObject.Find("BtnAbout");
        BtnBack = GameObject.Find("BtnBack");
        BtnQuit = GameObject.Find("BtnQuit");
        Yazilar = GameObject.Find("Yazilar");
    }

    void OnMouseDown()
    {
        this.renderer.material.mainTexture = tex_Hover;
    }
    void OnMouseUp()
    {
        this.renderer.material.mainTexture = tex_Normal;
    }

    /// <summary>
    /// The About and Quit objects get first_tex_Normal and second_tex_Normal here so they reappear
    /// in their normal look, whatever texture they had when they were hidden.
    /// </summary>
    void OnMouseUpAsButton()
    {
        if (this.gameObject.name == "BtnBack")
        {
            BtnStartGame.SetActive(true);
            BtnAbout.SetActive(true);
            BtnAbout.renderer.material.mainTexture = first_tex_Normal;
            BtnBack.SetActive(false);
            BtnQuit.SetActive(true);
            BtnQuit.renderer.material.mainTexture = second_tex_Normal;
            Yazilar.SetActive(false);
        }
    }
}
