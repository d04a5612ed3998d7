/*
 * Runs the sign-in panel: four milestone chests at days 7, 15, 22 and 30, plus a list with one
 * cell per reward in activity config 5. OnInit may first send SendRoleEveryDayReward(-2, 0), then
 * wires the events and draws the screen from the role's everyDayReward data. Each Role_RoleInfo
 * message rebuilds the list and redraws everything, and OnDestroy removes that handler.
 */
using System;
using SprotoType;
using Data;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

public class UISigninScreen : SubScreenBase
{
    private UISigninCtrl m_Ctrl;

    private ActivityDefine activityData = Common.m_Configs.GetActivityByID(5);
    private Role role = Singleton<Role>.Instance;

    public UISigninScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UISigninCtrl;
        DateTime dateTime = Timer.ConvertUnixTimeToDateTime(Role.serverTime);
        // Sent only when at least 30 days are counted and the stored day differs from today's day
        // of the month.
        if(Singleton<Role>.Instance.roleAttr.everyDayReward.times >= 30 && dateTime.Day != Singleton<Role>.Instance.roleAttr.everyDayReward.day)
        {
            ClientSendProtocolMsg.SendRoleEveryDayReward(-2, 0);
        }
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        MessageRoute.Reg(typeof(Role_RoleInfo.request), RoleInfoResponse);
        m_Ctrl.btnRemine.onClick.AddListener(OnClickRemine);
        // Chest clicks send -1 and the milestone day; UISigninBtnCtrl raises these only while its
        // chest is unclaimed.
        m_Ctrl.togBox1.onValueChanged.AddListener(() => { ClientSendProtocolMsg.SendRoleEveryDayReward(-1, 7); });
        m_Ctrl.togBox2.onValueChanged.AddListener(() => { ClientSendProtocolMsg.SendRoleEveryDayReward(-1, 15); });
        m_Ctrl.togBox3.onValueChanged.AddListener(() => { ClientSendProtocolMsg.SendRoleEveryDayReward(-1, 22); });
        m_Ctrl.togBox4.onValueChanged.AddListener(() => { ClientSendProtocolMsg.SendRoleEveryDayReward(-1, 30); });
    }

    private void InitScreen()
    {
        m_Ctrl.txtDay1.text = LanguageUtil.GetLanguageMsgByID(70266, 7);
        m_Ctrl.txtDay2.text = LanguageUtil.GetLanguageMsgByID(70266, 15);
        m_Ctrl.txtDay3.text = LanguageUtil.GetLanguageMsgByID(70266, 22);
        m_Ctrl.txtDay4.text = LanguageUtil.GetLanguageMsgByID(70266, 30);

        m_Ctrl.togBox1.SetBool(IsReceived(7));
        m_Ctrl.togBox2.SetBool(IsReceived(15));
        m_Ctrl.togBox3.SetBool(IsReceived(22));
        m_Ctrl.togBox4.SetBool(IsReceived(30));

        m_Ctrl.txtSigninDay.text = LanguageUtil.GetLanguageMsgByID(70266, role.roleAttr.everyDayReward.times);

        // A highlight shows when the milestone is reached but not yet in the claimed list. For
        // example, times = 16 with extra = [7] shows only imgBox2.
        m_Ctrl.imgBox1.SetActiveEx(role.roleAttr.everyDayReward.times >= 7 && !IsReceived(7));
        m_Ctrl.imgBox2.SetActiveEx(role.roleAttr.everyDayReward.times >= 15 && !IsReceived(15));
        m_Ctrl.imgBox3.SetActiveEx(role.roleAttr.everyDayReward.times >= 22 && !IsReceived(22));
        m_Ctrl.imgBox4.SetActiveEx(role.roleAttr.everyDayReward.times >= 30 && !IsReceived(30));

        // Cells are created as UISigninItemScreen, which OnUpdateCell casts back, and there is one
        // cell per reward entry.
        m_Ctrl.reuse.cellScreenBase = typeof(UISigninItemScreen);
        m_Ctrl.reuse.onUpdateCell += OnUpdateCell;
        m_Ctrl.reuse.cellCount = activityData.reward.Count;
    }


    /// <summary>
    /// Returns true when the milestone day appears in everyDayReward.extra; an empty list means
    /// nothing is claimed.
    /// </summary>
    private bool IsReceived(int dayTime)
    {
        if(role.roleAttr.everyDayReward.extra.Count == 0)
            return false;
        for(int i = 0; i < role.roleAttr.everyDayReward.extra.Count; i++)
        {
            if(role.roleAttr.everyDayReward.extra[i] == dayTime)
            {
                return true;
            }
        }
        return false;
    }

    private void OnUpdateCell(SubScreenBase subScreenBase, int index)
    {
        UISigninItemScreen item = subScreenBase as UISigninItemScreen;
        // Converts the 0-based cell index to the 1-based day that UISigninItemScreen expects.
        item.UpdateItem(activityData.reward[index], index + 1);
    }

    private void RoleInfoResponse(MessageRouteArg arg)
    {
        m_Ctrl.reuse.Rebuild();
        InitScreen();
    }

    private void OnClickRemine()
    {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIRefineryManualTipsScreen>(new UIRefineryManualTipsScreenParameter(70273));
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        MessageRoute.UnReg(typeof(Role_RoleInfo.request), RoleInfoResponse);
    }
}
