/*
 * Shows one reward item inside a daily-recharge tier, in one of three states. Below the threshold
 * no marker is shown. Reached and already claimed shows the done image. Reached and unclaimed
 * shows the effect and a claim button, and a click sends a claim (mode 2) for the tier ID.
 */
using Data;
using System;
using System.Collections.Generic;
using UnityEngine;
using SprotoType;
using UnityEngine.UI;

public class UIStoneDayItemItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public GameObject imgOk;
    public GameObject effect;

    public Button btn;
}

public class UIStoneDayItemItemScreen : SubScreenBase
{ 
    UIStoneDayItemItemCtrl m_Ctrl;

    /// <summary>
    /// The tier ID, shared by every cell of that tier; the claim request and the claimed-list
    /// lookup both use it.
    /// </summary>
    private long id;

    /// <summary>
    /// True only in the reached-but-unclaimed state; the click handler checks it, so hidden or
    /// already-claimed cells send nothing.
    /// </summary>
    private  bool isGet;
    private Role role;

    public UIStoneDayItemItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIStoneDayItemItemCtrl;
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(delegate ()
        {
            if (isGet)
            {
                ClientSendProtocolMsg.SendRechargeEveryGetReward(2,id,role.roleAttr.rid);
            }
        }); 
    }

    public void Updata(ReChargeEReward reward,long _id,bool reached, List<long> rechargeEveryDayGetList, Role _role)
    {
        role = _role;
        id = _id;
        // State is reset on each update so a previous claimable state cannot carry over.
        isGet = false;
        m_Ctrl.btn.SetActiveEx(false);
        // An item ID of 0 or less leaves the icon untouched.
        if (reward.itemId > 0)
        {
            UICommonItemScreen icon = new UICommonItemScreen(m_Ctrl.itemCtrl, null);
            icon.Init();
            icon.UpdateItemById(reward.itemId, reward.num);
        }

        if (reached)
        {
            // A null claimed list counts as "nothing claimed yet", so a reached tier then shows as
            // claimable.
            if (rechargeEveryDayGetList != null && rechargeEveryDayGetList.Contains(id))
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
