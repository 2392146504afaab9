// Stand-in for NGUI: the widgets the menus use, and UIButtonMessage, which sends a button's click
// to a function of a target object, as NGUI's own does.
using UnityEngine;

public class UIButton : MonoBehaviour
{
    public string normalSprite, hoverSprite, pressedSprite;
}

public class UILabel : MonoBehaviour { }

public class UITexture : MonoBehaviour
{
    public Texture mainTexture;
}

public class UIButtonMessage : MonoBehaviour
{
    public GameObject target;
    public string functionName;

    void OnClick()
    {
        target.SendMessage(functionName);
    }
}
