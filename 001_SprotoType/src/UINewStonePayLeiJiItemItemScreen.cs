/*
 * Shows one reward cell inside a cumulative-recharge tier: an item icon, a collected mark, an
 * effect and a button. The parent tier row creates each cell, calls Init and then Updata with the
 * tier id, whether the tier's threshold is met, and the role. Updata records in isGet whether the
 * cell can still be collected. The button handler reads isGet and only then sends
 * SendGetAddChargeReward with the stored id and the role's rid.
 */
using Data;
using SprotoType;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UINewStonePayLeiJiItemItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public GameObject imgOk;
    public GameObject effect;
    public Button btn;
}

public class UINewStonePayLeiJiItemItemScreen : SubScreenBase
{
    private UINewStonePayLeiJiItemItemCtrl m_Ctrl;
    private long id;
    private bool isGet;
    private Role role;
    public UINewStonePayLeiJiItemItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewStonePayLeiJiItemItemCtrl;
        // Existing listeners are cleared before one is added, so calling Init again does not leave
        // two handlers that both send the request.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            if (isGet)
            {
                ClientSendProtocolMsg.SendGetAddChargeReward(id, role.roleAttr.rid);

            }
        });
        
    }


    public void Updata(ReChargeReward reward, long _id, bool reached,Role _role)
    {
        role = _role;
        id = _id;
        // Reset on every update, so a click does nothing unless this call finds the tier reached
        // and not yet collected.
        isGet = false;

        m_Ctrl.btn.SetActiveEx(false);
        // An itemId of 0 or less leaves the icon control as the prefab has it.
        if (reward.itemId > 0)
        {
            UICommonItemScreen item = new UICommonItemScreen(m_Ctrl.itemCtrl,null);
            item.Init();
            item.UpdateItemById(reward.itemId, reward.num);
        }

        if (reached)
        {
            List<long> dlys = role.roleAttr.addRechargeGetList;
            // The tier id appearing in addRechargeGetList means it was already collected. The cell
            // shows imgOk, and the button stays hidden from the line above.
            if (dlys.Contains(id))
            {
                m_Ctrl.imgOk.SetActive(true);
                m_Ctrl.effect.SetActive(false);
            }
            else
            {
                m_Ctrl.imgOk.SetActive(false);
                m_Ctrl.effect.SetActive(true);
                m_Ctrl.btn.SetActiveEx(true);
                isGet = true;
            }
        }
        else
        {
            m_Ctrl.imgOk.SetActive(false);
            m_Ctrl.effect.SetActive(false);
        }
    }



}
