/*
 * Shows the logged-in role's team in a fixed list of five cells, with controls to create a team,
 * dismiss it and set the join preference. The constructor copies the team values from
 * Role.Instance.teamInfos into a local list. The list is copied again when a team update event or
 * a Role_RoleInfo.request message arrives for the current login rid. Each refresh rebuilds the
 * layout and shows the dismiss button when a team exists, or the create button when none does. The
 * buttons and toggle only send protocol messages and do not change the list themselves. OnDestroy
 * removes the handlers that OnInit adds.
 */
using System.Collections.Generic;
using SprotoType;
using UnityEngine.Events;
using Framework.UI;

public class UICreateTeamScreen : SubScreenBase
{
    UICreateTeamCtrl m_Ctrl;
    List<TeamInfo> teamInfos = new List<TeamInfo>();
    public UICreateTeamScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        m_Ctrl = ctrl as UICreateTeamCtrl;
        // Snapshot taken at construction; later changes reach this list only through the two
        // refresh handlers.
        teamInfos.AddRange(Role.Instance.teamInfos.Values);
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl.togTeamIsOn.onValueChanged.AddListener(OnValueChanged);
        m_Ctrl.btnCreate.onClick.AddListener(OnClickCreateTeam);
        m_Ctrl.btnDimoss.onClick.AddListener(OnClickDismissTeam);
        MessageRoute.Reg(typeof(Role_RoleInfo.request), TeamInfoResponse);

        EventManager.OnUpdateTeamInfo.AddEventListener(OnUpdateTeamInfo);


        InitScreen();
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        MessageRoute.UnReg(typeof(Role_RoleInfo.request), TeamInfoResponse);

        EventManager.OnUpdateTeamInfo.RemoveListener(OnUpdateTeamInfo);
    }

    void OnUpdateTeamInfo(long rid)
    {
        // Updates for any other rid are ignored, so the list stays tied to the logged-in role.
        if ( rid != Role.curLoginRid)
        {
            return;
        }

        teamInfos.Clear();
        teamInfos.AddRange(Role.Instance.teamInfos.Values);
        m_Ctrl.reuseLayout.Rebuild();
        m_Ctrl.btnDimoss.SetActiveEx(Role.Instance.teamInfos.Count > 0);
        m_Ctrl.btnCreate.SetActiveEx(Role.Instance.teamInfos.Count == 0);
    }

    /// <summary>
    /// Does the same refresh as OnUpdateTeamInfo, but is triggered by the routed message instead of
    /// the event.
    /// </summary>
    void TeamInfoResponse(MessageRouteArg arg)
    {
        if (arg.rid != Role.curLoginRid)
        {
            return;
        }
        teamInfos.Clear();

        teamInfos.AddRange(Role.Instance.teamInfos.Values);
        m_Ctrl.reuseLayout.Rebuild();

        m_Ctrl.btnDimoss.SetActiveEx(Role.Instance.teamInfos.Count > 0);
        m_Ctrl.btnCreate.SetActiveEx(Role.Instance.teamInfos.Count == 0);
    }

    void OnClickCreateTeam()
    {
        ClientSendProtocolMsg.SendTeamCreate();
    }

    void OnClickDismissTeam()
    {
        ClientSendProtocolMsg.SendTeamDismiss();
    }


    void InitScreen()
    {
        m_Ctrl.btnDimoss.SetActiveEx(Role.Instance.teamInfos.Count > 0);
        m_Ctrl.btnCreate.SetActiveEx(Role.Instance.teamInfos.Count == 0);

        m_Ctrl.reuseLayout.cellScreenBase = typeof(CreateTeamItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        // Five cells are created whatever the team size; cells past the end of teamInfos are
        // filled with nulls.
        m_Ctrl.reuseLayout.cellCount = 5;

        m_Ctrl.togTeamIsOn.IsOn = Role.Instance.roleAttr.teamJoinFlag;
    }

    void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        var screen = subScreenBase as CreateTeamItemScreen;
        if (index < teamInfos.Count)
        {
            // Each filled cell also gets teamInfos[0] and the whole list. With three members, cell
            // 1 gets (teamInfos[1], teamInfos[0], list), and cells 3 and 4 get (null, null, list).
            screen.UpdateItem(teamInfos[index], teamInfos[0], teamInfos);
        }
        else
        {
            screen.UpdateItem(null, null, teamInfos);
        }
    }



    void OnValueChanged(bool isOn)
    {
        ClientSendProtocolMsg.SendRoleTeamJoin(isOn);

    }
}
