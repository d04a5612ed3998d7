/*
 * Holds the scene references the stone-pay window uses: close button, five tab toggles, the
 * sub-panel ctrls, gift and recharge buttons, balance text and the sprite holder for reskinning.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using SprotoType;

public class UIStonePayCtrl : UICtrlBase
{
    public Button btnClose;
    public TextMeshProUGUI Tmp;

    public UIPayFristCtrl Frist;
    public UIPayPayCtrl Pay;

    public ToggleBase togPay;
    public ToggleBase togPower;
    public ToggleBase togFrist;
    public ToggleBase togTopUp;
    public ToggleBase togDay;

    public UIPayPowerCtrl Power;

    public UIStoneTopUpCtrl topUpCtrl;
    public UIStoneDayCtrl dayCtrl;

    public Button btnGift;
    //余额
    public TextMeshProUGUI balance;
    public Button btnRecharge;

    public UIImgHuanPi huanPi;
}
