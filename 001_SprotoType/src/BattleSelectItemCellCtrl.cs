/*
 * View references for one battle item cell: count, icon, selection frame and blocked marker.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class BattleSelectItemCellCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtNum;
    public Button btnItem;
    public Image imgIcon;
    public Image imgSelect;
    public Image stop;
}
