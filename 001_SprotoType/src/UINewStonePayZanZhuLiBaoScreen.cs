/*
 * Draws one reward item. When it is claimable, shows its glow and a button that requests the
 * first-charge reward for the given role.
 */
using UnityEngine;

public class UINewStonePayZanZhuLiBaoScreen : SubScreenBase
{
    UINewStonePayZanZhuLiBaoCtrl m_Ctrl;

    public UINewStonePayZanZhuLiBaoScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewStonePayZanZhuLiBaoCtrl;
    }

    public void Updata(long id,long num,bool claimable, Role role)
    {
        UICommonItemScreen itemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl, null);
        itemScreen.Init();
        // num is narrowed to int for the item display.
        itemScreen.UpdateItemById(id, (int)num, -1);


        m_Ctrl.effect.SetActive(claimable);

        GameObjectEx.SetActiveEx(m_Ctrl.btn, claimable);
        // Listeners are cleared on every call, so a row refreshed to unclaimable drops its earlier
        // claim handler.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        if (claimable)
        {
            m_Ctrl.btn.onClick.AddListener(() =>
            {
                ClientSendProtocolMsg.SendGetFirstReChargeReward(role.roleAttr.rid);
            });
        }
    }
}
