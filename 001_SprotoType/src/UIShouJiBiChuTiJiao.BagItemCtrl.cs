/*
 * A bag cell view with an icon, level text, tick, blocked marker and button, all set in the
 * inspector.
 */
using UnityEngine.UI;
using TMPro;

public class UIShouJiBiChuTiJiaoBagItemCtrl : UISubCtrlBase
{
    public Image imgIcon;
    public TextMeshProUGUI txtLevel;
    public Image imgGou;
    public Image imgStop;
    public Button btn ;
}
