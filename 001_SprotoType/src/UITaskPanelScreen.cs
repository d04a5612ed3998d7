/*
 * Drives the task panel's two tabs. OnInit shifts the detail area and the show button by half the
 * safe area's left inset. It then wires the show button to toggle the detail area, and the two
 * toggles to switch tabs and recolor their labels. Turning btnTask on at the end fires its
 * listener when the value changes, so the task tab opens first. InitScreen creates both tab
 * sub-screens on first use, activates the chosen one and moves its transform to last sibling.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Parameter carrying a tab mode, stored by TaskPanelScreen in m_Param.
/// </summary>
public class TaskPanelScreenParam : ScreenParameter
{
    public ETaskMode taskMode;

    public TaskPanelScreenParam(ETaskMode _taskMode)
    {
        taskMode = _taskMode;
    }
}

///
/// TaskPanelScreen
///
public class TaskPanelScreen : SubScreenBase
{
    private TaskPanelCtrl m_Ctrl;
    private TaskPanelScreenParam m_Param;
    private TaskPanelTaskScreen taskPanelTaskScreen;
    private TaskPanelTeamScreen taskPanelTeamScreen;

    public TaskPanelScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        m_Ctrl = ctrl as TaskPanelCtrl;
        m_Param = param as TaskPanelScreenParam;
    }

    protected override void OnInit()
    {
        base.OnInit();
        Rect safeArea = Screen.safeArea;
        Vector3 detailPos = m_Ctrl.detail.transform.localPosition;
        // Example: a safe area starting at x = 88 adds 44 to the local x position.
        m_Ctrl.detail.transform.localPosition = new Vector3(detailPos.x + safeArea.x / 2f, detailPos.y, detailPos.z);
        Vector3 showPos = m_Ctrl.btnShow.transform.localPosition;
        m_Ctrl.btnShow.transform.localPosition = new Vector3(showPos.x + safeArea.x / 2f, showPos.y, showPos.z);
        InitEvent();
    }

    private void InitEvent()
    {
        m_Ctrl.btnShow.onClick.RemoveAllListeners();
        m_Ctrl.btnShow.onClick.AddListener(OnClickShow);
        m_Ctrl.btnTask.onValueChanged.AddListener((bool v) =>
        {
            if (v)
            {
                InitScreen(ETaskMode.Task);
            }
            // The selected label turns yellow and the unselected one white, both at size 22.
            m_Ctrl.txtTask.GetComponent<TMPConfig>().SetConfig(v ? new Color(0.9882353f, 0.8156863f, 0f) : new Color(1f, 1f, 1f), 22, null);
        });
        m_Ctrl.btnTeam.onValueChanged.AddListener((bool v) =>
        {
            if (v)
            {
                InitScreen(ETaskMode.Team);
            }
            m_Ctrl.txtTeam.GetComponent<TMPConfig>().SetConfig(v ? new Color(0.9882353f, 0.8156863f, 0f) : new Color(1f, 1f, 1f), 22, null);
        });
        m_Ctrl.btnTask.isOn = true;
    }

    private void OnClickShow()
    {
        m_Ctrl.detail.SetActive(!m_Ctrl.detail.activeSelf);
    }

    private void InitScreen(ETaskMode mode)
    {
        m_Ctrl.taskPanelTaskCtrl.SetActiveEx(mode == ETaskMode.Task);
        m_Ctrl.taskPanelTeamCtrl.SetActiveEx(mode == ETaskMode.Team);
        // Both sub-screens are created together on the first switch, whichever tab is chosen, and
        // kept until OnDestroy clears the references.
        if (taskPanelTaskScreen == null)
        {
            taskPanelTaskScreen = m_Ctrl.parentScreen.CreateSubScreen<TaskPanelTaskScreen>(m_Ctrl.taskPanelTaskCtrl, null);
        }
        if (taskPanelTeamScreen == null)
        {
            taskPanelTeamScreen = m_Ctrl.parentScreen.CreateSubScreen<TaskPanelTeamScreen>(m_Ctrl.taskPanelTeamCtrl, null);
        }
        if (mode == 0)
        {
            m_Ctrl.task.SetAsLastSibling();
        }
        if (mode == ETaskMode.Team)
        {
            m_Ctrl.team.SetAsLastSibling();
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        taskPanelTaskScreen = null;
        taskPanelTeamScreen = null;
    }
}
