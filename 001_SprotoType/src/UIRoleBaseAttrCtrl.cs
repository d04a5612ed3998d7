/*
 * Widget references for one base attribute row: add/subtract buttons and its count text.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;

/// <summary>
///UIRoleBaseAttrCtrl界面
/// </summary>
public class UIRoleBaseAttrCtrl : UISubCtrlBase
{
    public Button btnAdd;
    public Button btnSub;
    public TextMeshProUGUI txtNum;
}
