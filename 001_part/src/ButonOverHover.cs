/*
 * One script shared by several menu buttons. It picks its click action by the name of its own
 * object, and drives up to five inspector-assigned control objects. Press and release swap between
 * first_tex_hover and first_tex_normal.
 */
using UnityEngine;

public class ButonOverHover : MonoBehaviour
{

    public Texture2D first_tex_normal, first_tex_hover;
    public Texture2D second_tex_normal, second_text_hover;
    public Texture2D third_tex_normal, third_text_hover;
    public GameObject control_object_1, control_object_2, control_object_3, control_object_4, control_object_5;

    /// <summary>
    /// The try/catch swallows the exception thrown for an unassigned slot, so a button with some
    /// slots left empty still wakes up. Both calls share one try, so a missing control_object_3
    /// also leaves control_object_5 unhidden.
    /// </summary>
    void Awake()
    {
        try
        {
            control_object_3.SetActive(false);
            control_object_5.SetActive(false);
        }
        catch (System.Exception)
        {}
    }

    void OnMouseDown()
    {
        this.renderer.material.mainTexture = first_tex_hover;
    }
    void OnMouseUp()
    {
        this.renderer.material.mainTexture = first_tex_normal;
    }

    /// <summary>
    /// Only "BtnAbout" and "BtnBack" change any objects. "BtnStartGame" and "BtnQuit" just log
    /// their name, and any other name does nothing.
    /// </summary>
    void OnMouseUpAsButton()
    {

        if (this.gameObject.name == "BtnStartGame")
        {
            Debug.Log(this.gameObject.name);
        }

        else if (this.gameObject.name == "BtnAbout")
        {
            // Hides slots 1, 2 and 4 and shows slots 3 and 5. Slot 3 gets second_tex_normal.
            control_object_1.SetActive(false);
            control_object_2.SetActive(false);
            control_object_3.SetActive(true);
            control_object_3.renderer.material.mainTexture = second_tex_normal;
            control_object_4.SetActive(false);
            control_object_5.SetActive(true);
        }

        else if (this.gameObject.name == "BtnBack")
        {
            // Reverses the About layout: slots 1, 2 and 4 come back with textures, and slots 3 and
            // 5 are hidden.
            control_object_1.SetActive(true);
            control_object_2.SetActive(true);
            control_object_2.renderer.material.mainTexture = second_tex_normal;
            control_object_3.SetActive(false);
            control_object_4.SetActive(true);
            control_object_4.renderer.material.mainTexture = third_tex_normal;
            control_object_5.SetActive(false);
        }

        else if (this.gameObject.name == "BtnQuit")
        {
            Debug.Log(this.gameObject.name);
        }
    }


}
