/*
 * Shows the role's current active points against the configured maximum, a list of activities, and
 * reward tiers. Each tier's icon, greying, marker and claim button follow the points and the
 * thresholds listed in role.roleAttr.active.extra. OnInit wires the buttons and the list, draws
 * once, then asks the server for a refresh. Each role info message for the logged-in role redraws
 * the tiers through SetActive.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Data;
using SprotoType;

public class UIDayActiveScreen: SubScreenBase
{
    private UIDayActiveCtrl m_Ctrl;
    /// <summary>
    /// These are the reward tiers of activity 6, read when the screen is constructed. Each per-tier
    /// list on the control is walked up to its own count and indexed into this list, so this list
    /// needs at least that many entries.
    /// </summary>
    private List<activityrequireInfo> configItem = Common.m_Configs.GetActivityByID(6).reward;
    private List<DateActivityDefine> dateActivity = Common.m_Configs.DateActivity;

    private Role role = Role.Instance;
    private List<UICommonItemScreen> itemScreens = new List<UICommonItemScreen>();


    public UIDayActiveScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter){ }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIDayActiveCtrl;
        InitEvent();
        InitScreen();
        ClientSendProtocolMsg.SendRoleActiveRefresh();
    }

    private void InitEvent()
    {
        MessageRoute.Reg(typeof(Role_RoleInfo.request), RoleInfoResponse);

        for (int i = 0; i < m_Ctrl.btnInfos.Count; i++)
        {
            // Copies the loop index so each listener keeps its own tier instead of the final value
            // of i.
            int index = i;
            m_Ctrl.btnInfos[i].onClick.AddListener(() => {
                OnClick(configItem[index].needActive, m_Ctrl.btnInfos[index]);
            });
        }
    }

    private void InitScreen()
    {
        SetActive();
        m_Ctrl.reuse.cellScreenBase = typeof(UIDayActiveItemScreen);
        m_Ctrl.reuse.onUpdateCell += OnUpdateCell;
        m_Ctrl.reuse.cellCount = dateActivity.Count;
        SetItem();
    }

    private void SetItem()
    {
        for (int i = 0; i < m_Ctrl.CommonItems.Count; i++)
        {
            UICommonItemScreen itemScreen = new UICommonItemScreen(m_Ctrl.CommonItems[i]);
            ItemDefine def = Common.m_Configs.GetItemByID(configItem[i].itemId);
            itemScreen.UpdateItemByItemDefine(def, configItem[i].itemNum);
            m_Ctrl.nums[i].text = configItem[i].needActive.ToString();
            itemScreen.Init();
        }
    }

    private void SetActive()
    {
        m_Ctrl.nowActive.text = SingletonTemplate<NetDataManager>.Instance.GetRoleActiveTime(role.roleAttr) + "/" +
                                Common.m_Configs.GetConfig().maxActive;
        
        // The float cast keeps the division fractional: 45 points with a maximum of 100 give 0.45,
        // where integer division would give 0.
        m_Ctrl.fill.fillAmount = SingletonTemplate<NetDataManager>.Instance.GetRoleActiveTime(role.roleAttr) / (float)Common.m_Configs.GetConfig().maxActive;

		m_Ctrl.txtAllActive.text = LanguageUtil.GetLanguageMsgByID(80072, role.roleAttr.allActive);
        
        for (int i = 0; i < m_Ctrl.imgs.Count; i++)
        {
            // A tier icon shows once the points reach its threshold: 50 points light the tiers
            // needing 20 and 40 but not 60.
            m_Ctrl.imgs[i].SetActive(SingletonTemplate<NetDataManager>.Instance.GetRoleActiveTime(role.roleAttr) >= configItem[i].needActive);
        }
        SetGrey();
        SetIsGetStage();
    }

    private void SetGrey()
    {
        for (int i = 0; i < m_Ctrl.CommonItems.Count; i++)
        {
            if (SingletonTemplate<NetDataManager>.Instance.GetRoleActiveTime(role.roleAttr) < configItem[i].needActive)
            {
               m_Ctrl.CommonItems[i].GetComponent<UIGrey>().Apply();

            }
            else
            {
                m_Ctrl.CommonItems[i].GetComponent<UIGrey>().UnApply();
            }
            
        }
    }

    private void SetIsGetStage()
    {
        SetGetImg();
        SetGetBtn();
    }
    
    private void SetGetImg()
    {
        // A tier's marker shows only when its threshold appears in the extra list.
        for (int i = 0; i < m_Ctrl.gets.Count; i++)
        {
            // 检查有无已近领取的获得标志
            m_Ctrl.gets[i].SetActive(!IsReceived(configItem[i].needActive));
        }
    }

    private void SetGetBtn()
    {
        for (int i = 0; i < m_Ctrl.btnInfos.Count; i++)
        {
            // The button shows only when the threshold is absent from the extra list and the
            // points reach it.
            if (IsReceived(configItem[i].needActive) && SingletonTemplate<NetDataManager>.Instance.GetRoleActiveTime(role.roleAttr) >= configItem[i].needActive)
            {
                // 检查是否隐藏
                m_Ctrl.btnInfos[i].SetActiveEx(true);
                m_Ctrl.dianjis[i].SetActive(true);
            }
            else
            {
                m_Ctrl.btnInfos[i].SetActiveEx(false);
                m_Ctrl.dianjis[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Returns false only when dayTime appears in the extra list, and true for an empty list. With
    /// extra [20, 40], 40 gives false and 60 gives true.
    /// </summary>
    private bool IsReceived(int dayTime)
    {
        if (role.roleAttr.active.extra.Count == 0)
        {
            return true;
        }

        for(int i = 0; i < role.roleAttr.active.extra.Count; i++)
        {
            if (role.roleAttr.active.extra[i] == dayTime)
            {
                return false;
            }
        }
        return true;
    }


    private void OnClick(int activeNum, Button btn)
    {
        // The button is hidden right away, so it cannot be clicked again before the next role info
        // message redraws the tiers.
        ClientSendProtocolMsg.SendRoleActive(activeNum);
        btn.SetActiveEx(false);
    }

    private void OnUpdateCell(SubScreenBase screenBase, int index)
    {
        (screenBase as UIDayActiveItemScreen).Updata(dateActivity[index]);
    }

    private void RoleInfoResponse(MessageRouteArg arg)
    {
        // Messages for other roles are ignored.
        if (arg.rid != Role.curLoginRid)
            return;
        SetActive();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        MessageRoute.UnReg(typeof(Role_RoleInfo.request), RoleInfoResponse);
    }
}
