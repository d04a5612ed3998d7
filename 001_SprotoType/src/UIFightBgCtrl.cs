/*
 * Holds the background image reference for the battle background screen.
 */
using UnityEngine.UI;

public class UIFightBgCtrl : UICtrlBase
{
    public Image bg;
}
