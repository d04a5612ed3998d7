/*
 * Scene references for the activity screen: the close button, the pet sub-panel and the
 * reskinnable image group.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 界面逻辑
/// </summary>
public class UILianCongHuoDongCtrl : UICtrlBase
{
    public Button btnClose;
    public UIActivityPetCtrl petCtrl;
    public UIImgHuanPi huanPi;
}
