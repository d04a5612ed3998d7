/*
 * Holds the scene references for the recharge window: a close button, four tab toggles, each
 * paired with the page control it opens, and decorative transforms with a skin-swap component.
 */
using UnityEngine;
using UnityEngine.UI;

public class UINewStonePayCtrl : UICtrlBase
{
    public Button btnClose;
    [Header("按钮")]
    public ToggleBase togZZ;//赞助交易 toggle
    public ToggleBase togMeiR;//每日充值 toggle
    public ToggleBase togLeiJ;//累计付费 toggle
    public ToggleBase togbaoJ;//储值暴击toggle
    
    [Header("页面")]
    public UINewStonePayZanZhuCtrl stonePayZanZhuCtrl;//赞助交易
    public UINewStonePayMeiriCtrl stonePayMeiriCtrl;//每日充值
    public UINewStonePayLeiJiCtrl payLeiJiCtrl;//累计付费
    public UINewStonePayBaoJi baoji;//储值暴击
    [Header("装饰")]
    public Transform up;
    public Transform down;
    public Transform up1;
    public Transform down1;
    public UIImgHuanPi huanPi;
}
