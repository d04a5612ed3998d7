/*
 * Drives one reward cell. Updata records the reward id and role, draws the item, and picks one of
 * three states from reached and the list of claimed ids. The button's click then sends a claim
 * request only while the reached-but-unclaimed state is active.
 */
using System.Collections.Generic;
using UnityEngine;

public class UINewStonePayMeiriItemItemScreen : SubScreenBase
{
    UINewStonePayMeiriItemItemCtrl m_Ctrl;

    private long id;

    private bool isGet;
    public UINewStonePayMeiriItemItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }
    private Role role;
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewStonePayMeiriItemItemCtrl;

        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            // isGet is true only after Updata found this reward unclaimed while reached was set.
            if (isGet)
            {
                ClientSendProtocolMsg.SendRechargeEveryGetReward(2, id, role.roleAttr.rid);
            }
           
        });
    }
    public void Updata(Data.ReChargeEReward reward, long _id,bool reached, List<long> rechargeEveryDayGetList,Role _role)
    {
        role = _role;
        id = _id;

        // Reset on every call, with the button hidden, so a reused cell keeps no state from its
        // previous reward.
        isGet = false;

        GameObjectEx.SetActiveEx(m_Ctrl.btn, false);

        // With an itemId of zero or less, the item slot is not redrawn.
        if (reward.itemId>0)
        {
            UICommonItemScreen itemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl, null);
            itemScreen.Init();
            itemScreen.UpdateItemById(reward.itemId, reward.num, -1);
        }
        

        if (reached)
        {
            // A null list counts as nothing claimed, so a reached reward then falls to the
            // claimable branch.
            if (rechargeEveryDayGetList != null && rechargeEveryDayGetList.Contains(id))
            {
                m_Ctrl.imgOk.SetActive(true);
                m_Ctrl.effect.SetActive(false);
            }
            else
            {
                m_Ctrl.imgOk.SetActive(false);
                m_Ctrl.effect.SetActive(true);
                GameObjectEx.SetActiveEx(m_Ctrl.btn, true);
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
