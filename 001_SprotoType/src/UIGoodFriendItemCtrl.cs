/*
 * Widget references for one friend row: head, selection toggle, name, level, online and offline
 * markers, and an anchor.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIGoodFriendItemCtrl : UISubCtrlBase
{
    public UICommonHeadCtrl headCtrl;
    public Toggle togSelect;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtLev;
    public Transform goOffLine;
    public Transform goOnLine;
    public Transform pos;
}
