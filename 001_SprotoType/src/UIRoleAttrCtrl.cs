/*
 * Widget references for one elemental attribute row: add and subtract buttons plus a progress bar.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
///UIRoleAttrCtrl界面
/// </summary>
public class UIRoleAttrCtrl : UISubCtrlBase
{
    public Button btnAdd;
    public Button btnSub;
    public AttrProgress attrProgress;
}
