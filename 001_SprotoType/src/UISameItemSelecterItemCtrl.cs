/*
 * Holds the icon, name, mark, highlight and button of one selector cell.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UISameItemSelecterItemCtrl : UISubCtrlBase
{
    public Image imgIcon;
    public TextMeshProUGUI txtName;
    public Image imgAngle;
    public Image imgSelect;
    public Button btn;
}
