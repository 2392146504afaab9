/*
 * Mouse press and release toggle this object's texture. A completed click on the object named
 * "BtnBack2" leaves the second panel: it switches UIRoot2 off and UIRoot1 on, and resets the
 * start, about, back and quit objects and their textures.
 */
using UnityEngine;

public class ButonBack2 : MonoBehaviour
{

    public Texture2D tex_Normal, tex_Hover, first_tex_Normal, second_tex_Normal;
    GameObject UIRoot1, UIRoot2, BtnStartGame, BtnAbout, BtnBack, BtnQuit, BtnBack2;

    /// <summary>
    /// All seven objects are found in Awake, and Find needs each one active at that moment. Both
    /// UIRoots must therefore be active when the scene loads, even though one of them is hidden
    /// later.
    /// </summary>
    void Awake()
    {
        UIRoot1 = GameObject.Find("UIRoot1");
        UIRoot2 = GameObject.Find("UIRoot2");
        BtnStartGame = GameObject.Find("BtnStartGame");
        BtnAbout = GameObject.Find("BtnAbout");
        BtnBack = GameObject.Find("BtnBack");
        BtnQuit = GameObject.Find("BtnQuit");
        BtnBack2 = GameObject.Find("BtnBack2");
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
    /// Textures are set before the roots are toggled. BtnBack2 itself gets first_tex_Normal, so it
    /// looks normal the next time UIRoot2 is shown.
    /// </summary>
    void OnMouseUpAsButton()
    {
        if (this.gameObject.name == "BtnBack2")
        {
            BtnStartGame.renderer.material.mainTexture = second_tex_Normal;
            BtnBack2.renderer.material.mainTexture = first_tex_Normal;
            UIRoot2.SetActive(false);
            UIRoot1.SetActive(true);
            BtnStartGame.SetActive(true);
            BtnAbout.SetActive(true);
            BtnBack.SetActive(false);
            BtnQuit.SetActive(true);
        }
    }
}
