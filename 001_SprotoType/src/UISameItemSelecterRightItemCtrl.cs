/*
 * Holds the plain item detail panel: icon, name and description text.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UISameItemSelecterRightItemCtrl : UISubCtrlBase
{
    public Image imgIcon;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtDes;
}
