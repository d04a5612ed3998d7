/*
 * Lists the player's tasks as clickable entries and keeps the list current. InitScreen discards
 * the earlier entry sub-screens, clones the template once per task record, fills each clone, and
 * reapplies the remembered selection. It runs on init, after each task, item or pet info message
 * for the logged-in role, and after a map finishes drawing. On map draw it also re-broadcasts the
 * role stored in waitRid, which a task entry sets before requesting a transfer. OnDestroy
 * unregisters the same handlers.
 */
using DG.Tweening;
using SprotoType;
using System.Collections.Generic;
using UnityEngine;

///
/// TaskPanelTaskScreen
///
public partial class TaskPanelTaskScreen : SubScreenBase
{
	private TaskPanelTaskCtrl m_Ctrl;
    private TaskPanelItemScreen itemScreen;
    /// <summary>
    /// Entries from the latest rebuild, used to keep a single highlight on.
    /// </summary>
    private List<TaskPanelItemScreen> list = new List<TaskPanelItemScreen>();
    public TaskPanelTaskScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
	{
        m_Ctrl = ctrl as TaskPanelTaskCtrl;
    }

	protected override void OnInit()
	{
        base.OnInit();
        InitScreen();
        MessageRoute.Reg(typeof(Task_TaskInfo.request), TaskInfoResponse);

        MessageRoute.Reg(typeof(Item_ItemInfo.request), ItemInfoResponse);
        MessageRoute.Reg(typeof(Pet_PetInfo.request), ItemInfoResponse);
        EventManager.OnMapDrawOk.AddEventListener(OnMapDrawOk);
    }

    private void OnMapDrawOk(long mapId)
    {
        InitScreen();
        RoleNormalEvent value;
        // A waitRid above zero marks a pending role. It is reset to -1 after the broadcast, so the
        // broadcast fires only once per wait.
        if (Singleton<Role>.Instance.waitRid > 0 && Singleton<MainLogic>.Instance.m_OtherRoleScriptMaps.TryGetValue(Singleton<Role>.Instance.waitRid, out value) && value != null)
        {
            EventManager.OtherRoleCreateByAOI.BroadcastMessage(value);
            Singleton<Role>.Instance.waitRid = -1;
        }
    }

    private void InitScreen()
    {
        m_Ctrl.parentScreen.ClearSubScreens<TaskPanelItemScreen>();
        this.list.Clear();
        foreach (var item in Singleton<Role>.Instance.taskInfos.Values)
        {
            TaskPanelItemCtrl ctrl = GameObject.Instantiate(m_Ctrl.taskPanelItem, m_Ctrl.taskPanelItem.transform.parent);
            ctrl.SetActiveEx(true);
            TaskPanelItemScreen itemScreen = m_Ctrl.parentScreen.CreateSubScreen<TaskPanelItemScreen>(ctrl, null);
            itemScreen.Init();
            itemScreen.UpdateItem(item, this);
            UnityEngine.UI.LayoutRebuilder.ForceRebuildLayoutImmediate(ctrl.rectTransform());
            list.Add(itemScreen);
        }
        // SetSelect compares by reference, so only an entry in the current list can be
        // highlighted.
        SetSelect(this.itemScreen);
        // Hides the template after cloning so that only the activated clones show.
        m_Ctrl.taskPanelItem.SetActiveEx(false);
    }

    public void SetSelect(TaskPanelItemScreen _itemScreen)
    {
        itemScreen = _itemScreen;
        if (this.list != null && this.list.Count > 0)
        {
            foreach (var item in this.list)
            {
                item.SetSelect(item == itemScreen);
            }
        }
    }

    /// <summary>
    /// Both item and pet info messages route here, and each one rebuilds the whole list.
    /// </summary>
    private void ItemInfoResponse(MessageRouteArg arg)
    {
        if (Role.curLoginRid != arg.rid)
        {
            return;
        }
        InitScreen();
    }

    private void TaskInfoResponse(MessageRouteArg arg)
    {
        if (Role.curLoginRid != arg.rid)
        {
            return;
        }
        InitScreen();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        MessageRoute.UnReg(typeof(Task_TaskInfo.request), TaskInfoResponse);
        MessageRoute.UnReg(typeof(Item_ItemInfo.request), ItemInfoResponse);
        MessageRoute.UnReg(typeof(Pet_PetInfo.request), ItemInfoResponse);
        EventManager.OnMapDrawOk.RemoveListener(OnMapDrawOk);
    }
}
