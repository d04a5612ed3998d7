/*
 * Displays one recharge package in a reusable list and buys it after confirmation. Updata binds
 * the cell to a trade definition and a role. The click handler, added once in OnInit, reads those
 * fields at click time, so a reused cell buys whatever it was last bound to.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Data;

public class UIPayPayItemCtrl : UISubCtrlBase
{
    public Image imgIcon;
    public TextMeshProUGUI txtContent;
    public Button btn;
    public TextMeshProUGUI txtPrice;



}

public class UIPayPayItemScreen : SubScreenBase
{
    private UIPayPayItemCtrl m_Ctrl;

    private Data.TradeReChargeDefine def;
    private Role role;
    public UIPayPayItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPayPayItemCtrl;
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            // On Yes, the role's cashPoint must reach def.price. The config flag rechargeGiveItem
            // then picks SendBuyRechargeItem over SendRechargeAction, and too little cashPoint
            // shows message 71263 instead. Any other result does nothing.
            GameUIManager.Instance.OpenUI<UIConfirmMsgBoxScreen>((ScreenParameter)new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(71262, LanguageUtil.GetLanguageMsgByID(def.name), def.price,def.price), (result =>
            {
                if (result == EResult.Yes)
                {
                    if (role.roleAttr.cashPoint >= def.price)
                    {
                        if(Common.m_Configs.GetConfig().rechargeGiveItem)
                            ClientSendProtocolMsg.SendBuyRechargeItem(def.ID, role.roleAttr.rid);
                        else
                            ClientSendProtocolMsg.SendRechargeAction(def.ID, role.roleAttr.rid);
                    }                        
                    else
                        UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71263));
                }               
            }), null, EBoxStyle.YesNo, true));
        });

    }

    /// <summary>
    /// Cell index maps to trade ID index + 1 and icon img_baoshi-(index + 1), e.g. index 0 gives ID
    /// 1 and img_baoshi-1. The content text needs def.reward to hold at least one entry.
    /// </summary>
    public void Updata(int index, Role _role)
    {
        role = _role;

        def = Common.m_Configs.GetTradeReChargeByID(index + 1);

        m_Ctrl.imgIcon.sprite = UITool.GetUIIcon("img_baoshi-" + (index + 1));
        m_Ctrl.imgIcon.SetNativeSize();

        m_Ctrl.txtPrice.text = LanguageUtil.GetLanguageMsgByID(33095) + def.price;
       
        m_Ctrl.txtContent.text = def.reward[0].currencyValue.ToString();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        m_Ctrl.btn.onClick.RemoveAllListeners();
    }
}
