/*
 * Draws one row of the task list: the task name, a marker sprite chosen by whether the group is a
 * main task, and a status label and icons taken from the player's finished list and the task
 * logic. UpdateItem stores the task and group ids and then redraws the row. A click broadcasts the
 * row through EventManager.onCliCkTaskId, which UITaskInfoRightScreen handles to fill the detail
 * panel, and then marks the row selected. A Task_TaskInfo message runs UpdateItem again with the
 * stored ids. That handler is unregistered on destroy.
 */
using System;
using Data;
using DG.Tweening;
using SprotoType;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UITaskInfoLeftItemScreen : SubScreenBase
{
    UITaskInfoLeftItemCtrl m_Ctrl;
    public long taskId;

    public long m_taskGroupId;

    /// <summary>
    /// Remembered selection, applied again at the end of UpdateItem so a redraw keeps the highlight
    /// in step with the last OnSelect call.
    /// </summary>
    bool isSelect = false;
    public UITaskInfoLeftItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UITaskInfoLeftItemCtrl;
        // Clearing listeners first keeps a repeated OnInit from stacking OnClick handlers; the
        // UnReg before Reg below does the same for the message handler.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);
        MessageRoute.UnReg(typeof(Task_TaskInfo.request), TaskInfoResponse);
        MessageRoute.Reg(typeof(Task_TaskInfo.request), TaskInfoResponse);
    }
    
    public void OnClick()
    {

        // Passes the row itself, so listeners can read taskId and m_taskGroupId from it.
        EventManager.onCliCkTaskId.BroadcastMessage(this);
        OnSelect(true);
    }


    public void UpdateItem(long _taskId, long taskGroupId)
    {
        taskId = _taskId;
        m_taskGroupId = taskGroupId;
        var task = Common.m_Configs.GetTaskByID(taskId);
        if (task != null)
        {
            m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetTaskName(task.ID);
        }
        else
        {
            m_Ctrl.txtName.text ="null";
        }

        //是否为主线
        if (Singleton<TaskLogic>.Instance.IsMainTask(taskGroupId))
        {
            m_Ctrl.imgZhu.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitaskdetails"), "img_renwu-zhu");
        }
        else
        {
            m_Ctrl.imgZhu.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitaskdetails"), "img_renwu-zhixian");
        }

        //是否进行中
        var isDoing = Singleton<TaskLogic>.Instance.CheckTaskDoing(taskGroupId);
        // Finished takes priority over in progress: a group in finishTasks shows the done state
        // even when CheckTaskDoing also returns true.
        if (Singleton<Role>.Instance.roleAttr.finishTasks.Contains(taskGroupId))
        {
            m_Ctrl.txtStage.text = LanguageUtil.GetLanguageMsgByID(31214);
            // Vector4 converts to Color here, and (0,1,0,1) is opaque green; the Color in the next
            // branch is an opaque yellow, since 234/255 is about 0.92 and alpha defaults to 1.
            m_Ctrl.txtStage.color = new Vector4(0, 1, 0, 1);
            GameObjectEx.SetActiveEx(m_Ctrl.imgTuJX, false);
            GameObjectEx.SetActiveEx(m_Ctrl.imgTuWC, true);
        }
        else if (isDoing)
        {
            m_Ctrl.txtStage.text = LanguageUtil.GetLanguageMsgByID(31212);
            m_Ctrl.txtStage.color = new Color(1, 234 / 255f, 0);
            GameObjectEx.SetActiveEx(m_Ctrl.imgTuJX, true);
            GameObjectEx.SetActiveEx(m_Ctrl.imgTuWC, false);
        }
        else
        {
            m_Ctrl.txtStage.text = LanguageUtil.GetLanguageMsgByID(40000000075);
            m_Ctrl.txtStage.color = new Vector4(1, 1, 1, 1);
            GameObjectEx.SetActiveEx(m_Ctrl.imgTuJX, false);
            GameObjectEx.SetActiveEx(m_Ctrl.imgTuWC, false);
        }

        OnSelect(isSelect);
    }


    public void OnSelect(bool selected)
    {
        isSelect = selected;
        GameObjectEx.SetActiveEx(m_Ctrl.imgSelect, selected);
    }

    private void TaskInfoResponse(MessageRouteArg arg)
    {
        // taskId stays 0 until UpdateItem has run, so rows that have not been filled ignore the
        // message.
        if (taskId > 0)
        {
            UpdateItem(taskId, m_taskGroupId);
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        MessageRoute.UnReg(typeof(Task_TaskInfo.request), TaskInfoResponse);
    }
}
