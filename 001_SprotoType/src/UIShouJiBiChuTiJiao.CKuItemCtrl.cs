/*
 * A cell view with an icon, tick, blocked marker and button, all set in the inspector.
 */
using UnityEngine.UI;

public class UIShouJiBiChuTiJiaoCKuItemCtrl : UISubCtrlBase
{
    public Image imgIcon;
    public Image imgGou;
    public Image imgStop;
    public Button btn;
}
