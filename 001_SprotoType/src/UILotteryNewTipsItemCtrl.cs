/*
 * Holds the icon, name and description fields of one tips list row.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UILotteryNewTipsItemCtrl : UISubCtrlBase
{
    public Image icon;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtInfo;
}
