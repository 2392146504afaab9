/*
 * Swaps this object's texture to hover on mouse press and back to normal on release. A completed
 * click on the object named "BtnAbout" hides the start, about and quit objects, shows Back and
 * Yazilar, and gives Back its second_tex_Normal look.
 */
using UnityEngine;

public class ButonAbout : MonoBehaviour
{

    public Texture2D tex_Normal, tex_Hover, second_tex_Normal;
    public GameObject BtnStartGame, BtnAbout, BtnBack, BtnQuit, Yazilar;

    void OnMouseDown()
    {
        this.renderer.material.mainTexture = tex_Hover;
    }
    void OnMouseUp()
    {
        this.renderer.material.mainTexture = tex_Normal;
    }

    void OnMouseUpAsButton()
    {
        if (this.gameObject.name == "BtnAbout")
        {
            BtnStartGame.SetActive(false);
            BtnAbout.SetActive(false);
            BtnBack.SetActive(true);
            BtnBack.renderer.material.mainTexture = second_tex_Normal;
            BtnQuit.SetActive(false);
            Yazilar.SetActive(true);
        }
    }
}
