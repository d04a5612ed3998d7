/*
 * Draws one reward cell of a recharge tier: the item icon and amount, plus a claimed, claimable or
 * not-reached state. OnInit wires the claim button once, and each Updata call sets the id, role
 * and isGet that the button reads. The claim request is sent only while isGet is true.
 */
using System;
using DG.Tweening;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UIStoneTopUpItemItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public GameObject imgOk;
    public GameObject effect;
    public Button btn;
}

public class UIStoneTopUpItemItemScreen : SubScreenBase
{
    UIStoneTopUpItemItemCtrl m_Ctrl;

    long id;
    bool isGet = false;
    Role role;

    public UIStoneTopUpItemItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIStoneTopUpItemItemCtrl;

        // The handler reads id, isGet and role when clicked, so it always acts on the latest
        // Updata values.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            if (isGet)
            {
                ClientSendProtocolMsg.SendGetAddChargeReward(id,role.roleAttr.rid);
            }
        });
    }

    public void Updata(Data.ReChargeReward reward, long _id, bool reached, Role _role)
    {
        role = _role;
        id = _id;
        // Resetting isGet and hiding the button keeps a reused cell from staying claimable.
        isGet = false;
        m_Ctrl.btn.SetActiveEx(false);

        // An itemId of 0 or less skips the icon update and leaves itemCtrl as it was. Each Updata
        // builds a new UICommonItemScreen.
        if (reward.itemId > 0)
        {
            UICommonItemScreen itemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl, null);
            itemScreen.Init();
            itemScreen.UpdateItemById(reward.itemId, reward.num, -1);
        }

        if (reached)
        {
            // A tier id already in addRechargeGetList shows imgOk with no button, so it cannot be
            // claimed twice.
            if (role.roleAttr.addRechargeGetList.Contains(id))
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
			// The tier is not reached, so the button stays hidden and isGet stays false.
			m_Ctrl.imgOk.SetActive(false);
			m_Ctrl.effect.SetActive(false);
        }
    }
}
