using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the chore's tooltip at the mouse while the pointer is over it. ActionBoxMouse picks
/// toolTipText each frame from baseToolTipText and its tired, early and doing images.
/// </summary>
public class FollowMouse : MonoBehaviour
{
    public Sprite toolTipText;
    public Sprite baseToolTipText;

    //the tooltip image on the canvas, shared by every chore
    public Image toolTip;

    void OnMouseOver()
    {
        toolTip.sprite = toolTipText;
        toolTip.enabled = true;
        toolTip.transform.position = Input.mousePosition;
    }

    void OnMouseExit()
    {
        toolTip.enabled = false;
    }
}
