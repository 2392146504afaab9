/*
 * Swaps this object's texture on mouse press and release, and quits the application when the
 * object named "BtnQuit" is clicked.
 */
using UnityEngine;

public class ButonQuit : MonoBehaviour
{

    public Texture2D tex_Normal, tex_Hover;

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
        if (this.gameObject.name == "BtnQuit")
        {
            Application.Quit();
        }
    }
}
