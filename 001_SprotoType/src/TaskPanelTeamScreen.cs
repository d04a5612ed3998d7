/*
 * Shows the player's team members in a reusable list, with an empty placeholder and buttons that
 * open the team screen in create or find mode. Members are copied from Role at construction, only
 * when teamIndex is above zero. They are copied again on every role info message for the logged-in
 * role, which also resets the cell count and rebuilds the list. Selecting a member clears the
 * highlight on every other cell.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using SprotoType;

///
/// TaskPanelTeamScreen
///
public partial class TaskPanelTeamScreen : SubScreenBase
{
	private TaskPanelTeamCtrl m_Ctrl;
    private List<TeamInfo> teamInfos = new List<TeamInfo>();
    public TaskPanelTeamScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
	{
        m_Ctrl = ctrl as TaskPanelTeamCtrl;
        if (Singleton<Role>.Instance.roleAttr.teamIndex > 0)
        {
            teamInfos.AddRange(Singleton<Role>.Instance.teamInfos.Values);
        }
    }

	protected override void OnInit()
	{
        base.OnInit();
        m_Ctrl.btnCreate.onClick.AddListener(OnClickCreate);
        m_Ctrl.btnFind.onClick.AddListener(OnClickFind);
        EventManager.OnSelectMember.AddEventListener(OnSelectMember);

        MessageRoute.Reg(typeof(Role_RoleInfo.request), RoleInfoResponse);
        m_Ctrl.reuseLayout.cellScreenBase = typeof(TeamPanelItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        // Only the cell count is set here, and no Rebuild is called in OnInit.
        m_Ctrl.reuseLayout.cellCount = teamInfos.Count;
        m_Ctrl.emptyGo.SetActive(teamInfos.Count == 0);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        MessageRoute.UnReg(typeof(Role_RoleInfo.request), RoleInfoResponse);
        EventManager.OnSelectMember.RemoveListener(OnSelectMember);
    }

    public void RoleInfoResponse(MessageRouteArg arg)
    {
        if (arg.rid != Role.curLoginRid)
        {
            return;
        }
        // The refresh copies the members without the teamIndex check used at construction.
        teamInfos.Clear();
        teamInfos.AddRange(Singleton<Role>.Instance.teamInfos.Values);

        m_Ctrl.emptyGo.SetActive(teamInfos.Count == 0);
        m_Ctrl.reuseLayout.cellCount = teamInfos.Count;
        m_Ctrl.reuseLayout.Rebuild(true);
    }

    private void OnSelectMember(TeamPanelItemScreen teamPanelItem)
    {
        foreach (var item in m_Ctrl.reuseLayout.subScreenList)
        {
            if (item != teamPanelItem)
            {
                (item as TeamPanelItemScreen).SetSelect(false);
            }
        }
    }

    private void OnClickCreate()
    {
        SingletonMono<GameUIManager>.Instance.OpenUI<UITeamScreen>(new UITeamScreenParam(ETeamMode.Team));
    }

    private void OnClickFind()
    {
        SingletonMono<GameUIManager>.Instance.OpenUI<UITeamScreen>(new UITeamScreenParam(ETeamMode.Find));
    }

    /// <summary>
    /// Each cell receives its own member and, in addition, the first member in the list.
    /// </summary>
    private void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        (subScreenBase as TeamPanelItemScreen).UpdateItem(teamInfos[index], teamInfos[0]);
    }
}
