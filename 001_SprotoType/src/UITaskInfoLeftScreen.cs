/*
 * Drives the left pane of the task view. It sorts every configured task group into two ordered id
 * lists, and fills a reusable row list from whichever list the toggles pick. It then shows the
 * name, explanation, rewards and two action buttons for the clicked row. OnInit registers all
 * listeners before InitScreen builds the lists and turns a toggle on, which is what first calls
 * SetMode. Row clicks arrive through EventManager.onCliCkTaskId and are stored in leftItemScreen,
 * and a Task_TaskInfo message repeats that refresh. Both buttons and OnConfirmResult act on that
 * stored row.
 */
using SprotoType;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Data;

public class UITaskInfoLeftCtrl : UISubCtrlBase
{
    /// <summary>
    /// 主线
    /// </summary>
    public ToggleBase togZhu;
    /// <summary>
    /// 支线
    /// </summary>
    public ToggleBase togZhi;
    /// <summary>
    /// Task rows; InitScreen sets its cells to UITaskInfoLeftItemScreen and SetMode sets its count.
    /// </summary>
    public ReuseLayout reuse;


    public TMPro.TextMeshProUGUI txtName;
    public TMPro.TextMeshProUGUI txtInfo;

    /// <summary>
    /// Reward cells, built as UITaskInfoLeftGiftScreen and sized from reward in OnCliCkTaskId.
    /// </summary>
    public ReuseLayout reuseGift;
    public Button btnChongZhi;
    public Button btnCS;

}

public class UITaskInfoLeftScreen : SubScreenBase
{
    private UITaskInfoLeftCtrl m_Ctrl;
    /// <summary>
    /// Row last clicked; null until the first click, and both button handlers do nothing while it
    /// is null.
    /// </summary>
    private UITaskInfoLeftItemScreen leftItemScreen;

    /// <summary>
    /// Ids of groups that IsMainTask accepts, in display order; filled once by InitScreen.
    /// </summary>
    List<long> taskZu = new List<long>();
    List<long> taskzi = new List<long>();
    /// <summary>
    /// Refers to taskZu or taskzi itself rather than a copy, so OnUpdate reads whichever list
    /// SetMode chose.
    /// </summary>
    List<long> tasks = new List<long>();
    /// <summary>
    /// Reward entries of the selected group; OnUpdateGift indexes into it.
    /// </summary>
    public List<taskexinfo> reward = new List<taskexinfo>();

    public UITaskInfoLeftScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UITaskInfoLeftCtrl;
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        // OnDestroy undoes both of these registrations.
        EventManager.onCliCkTaskId.AddEventListener(OnCliCkTaskId);
        MessageRoute.Reg(typeof(Task_TaskInfo.request), TaskInfoResponse);

        // Only a toggle turning on switches the mode, so the event from the toggle turning off is
        // ignored.
        m_Ctrl.togZhu.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                SetMode(1);
            }
        });
        m_Ctrl.togZhi.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                SetMode(2);
            }
        });

        m_Ctrl.btnChongZhi.onClick.AddListener(() =>
        {
            if (leftItemScreen!=null)
            {
                // Looks the config up by the row's m_taskGroupId, and only the first needinfo
                // entry is used for both the check and the prompt.
                TaskExplanDefine expTask = Common.m_Configs.GetTaskExplanByID(leftItemScreen.m_taskGroupId);
                if (expTask != null)
                {
                    if (expTask.needinfo != null && expTask.needinfo.Count > 0)
                    {
                        // When GetCurrency returns true, a confirmation showing the cost opens,
                        // and OnConfirmResult sends the reset only on OK. When it returns false, a
                        // rolling tip appears and nothing is sent.
                        if (SingletonTemplate<DataManager>.Instance.GetCurrency((ECurrecyType)expTask.needinfo[0].currencyType, expTask.needinfo[0].currencyValue))
                        {
                            string msg = LanguageUtil.GetLanguageMsgByID(70731, StringUtil.CurrecyToString((ECurrecyType)expTask.needinfo[0].currencyType, expTask.needinfo[0].currencyValue, 24));

                            //提示框
                            UIConfirmMsgBoxScreenParam param = new UIConfirmMsgBoxScreenParam(msg, OnConfirmResult, true);
                            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(param, true);
                            
                        }
                        else
                        {
                            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678),true);
                        }
                    }
                }
            }
        });

        m_Ctrl.btnCS.onClick.AddListener(() =>
        {
            if (leftItemScreen != null)
            {
                TaskDefine task = Common.m_Configs.GetTaskByID(leftItemScreen.taskId);

                // If the accept condition holds, the role's waitRid is set to the task's startNpc
                // before the transfer request goes out. Otherwise the task's taskPrompt text is
                // shown in a message box with no callback.
                if (Singleton<TaskLogic>.Instance.CheckTaskAcceptCondition(leftItemScreen.taskId))
                {
                    Singleton<Role>.Instance.waitRid = task.startNpc;
                    ClientSendProtocolMsg.SendTaskTransfer(leftItemScreen.taskId);
                }
                else
                {
                    UIConfirmMsgBoxScreenParam param = new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(task.taskPrompt), null, true);
                    SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(param, true);
                }

            }
        });
    }

    private void InitScreen()
    {
        //所有任务
        List<long> allZuTask = new List<long>();
        List<long> allZiTask = new List<long>();

        // Splits every TaskExplan entry by IsMainTask into two candidate lists, keeping config
        // order.
        foreach (TaskExplanDefine expData in Common.m_Configs.TaskExplan)
        {
            if (!Singleton<TaskLogic>.Instance.IsMainTask(expData.ID))
            {
                allZiTask.Add(expData.ID);
            }
            else
            {
                allZuTask.Add(expData.ID);
            }
        }

        // Records where an active group was found: 1 for any doing or waiting main group,
        // otherwise 2 for any other active group, otherwise 0. The value picks the toggle turned
        // on at the end.
        int taskType = 0;
        //筛选类型
        #region 筛选类型
        foreach (long id in allZuTask)
        {
            // Three passes fix the order: doing or waiting groups, then groups that are neither
            // active nor in finishTasks, then finished groups. The Contains checks stop repeats;
            // for example, a waiting group that is also in finishTasks appears only in the first
            // block.
            bool isDoing = Singleton<TaskLogic>.Instance.CheckTaskDoing(id);
            bool isWait = Singleton<TaskLogic>.Instance.CheckTaskWaiting(id);

            if (isDoing || isWait)
            {
                taskZu.Add(id);
                taskType = 1;
            }
        }

        foreach (long id in allZuTask)
        {
            bool isDoing = Singleton<TaskLogic>.Instance.CheckTaskDoing(id);
            bool isWait = Singleton<TaskLogic>.Instance.CheckTaskWaiting(id);

            if (!isDoing && !isWait && !Singleton<Role>.Instance.roleAttr.finishTasks.Contains(id) && !taskZu.Contains(id))
            {
                taskZu.Add(id);
            }
        }
        foreach (long id in allZuTask)
        {
            bool isDoing = Singleton<TaskLogic>.Instance.CheckTaskDoing(id);
            bool isWait = Singleton<TaskLogic>.Instance.CheckTaskWaiting(id);

            if (Singleton<Role>.Instance.roleAttr.finishTasks.Contains(id) && !taskZu.Contains(id))
            {
                taskZu.Add(id);
            }
        }
        // The same three-pass order is applied to the other groups, and taskType becomes 2 only if
        // no main group set it.
        foreach (long id in allZiTask)
        {
            bool isDoing = Singleton<TaskLogic>.Instance.CheckTaskDoing(id);
            bool isWait = Singleton<TaskLogic>.Instance.CheckTaskWaiting(id);

            if (isDoing || isWait)
            {
                taskzi.Add(id);
                if (taskType == 0)
                {
                    taskType = 2;
                }
            }
        }

        foreach (var id in allZiTask)
        {
            bool isDoing = Singleton<TaskLogic>.Instance.CheckTaskDoing(id);
            bool isWait = Singleton<TaskLogic>.Instance.CheckTaskWaiting(id);

            if (!isDoing && !isWait && !Singleton<Role>.Instance.roleAttr.finishTasks.Contains(id) && !taskzi.Contains(id))
            {
                taskzi.Add(id);
            }
        }
        foreach (long id in allZiTask)
        {
            bool isDoing = Singleton<TaskLogic>.Instance.CheckTaskDoing(id);
            bool isWait = Singleton<TaskLogic>.Instance.CheckTaskWaiting(id);

            if (Singleton<Role>.Instance.roleAttr.finishTasks.Contains(id) && !taskzi.Contains(id))
            {
                taskzi.Add(id);
            }
        }
        #endregion
        // Both lists start empty: SetMode fills the task rows and OnCliCkTaskId fills the rewards.
        m_Ctrl.reuse.cellScreenBase = typeof(UITaskInfoLeftItemScreen);
        m_Ctrl.reuse.onUpdateCell = OnUpdate;
        // Added with += while onUpdateCell is assigned, so any earlier select handlers stay
        // attached.
        m_Ctrl.reuse.onSelectCell += OnSelectTaskItem;
        m_Ctrl.reuse.cellCount = 0;
        //奖励
        m_Ctrl.reuseGift.cellScreenBase = typeof(UITaskInfoLeftGiftScreen);
        m_Ctrl.reuseGift.onUpdateCell = OnUpdateGift;
        m_Ctrl.reuseGift.cellCount = 0;

        // With taskType 0, meaning no active group anywhere, the main toggle is the default.
        if (taskType == 1)
        {
            m_Ctrl.togZhu.NewIsOn = true;
        }
        else if (taskType == 2)
        {
            m_Ctrl.togZhi.NewIsOn = true;
        }
        else
        {
            m_Ctrl.togZhu.NewIsOn = true;
        }
    }

    private void OnUpdate(SubScreenBase subScreen, int index)
    {
        UITaskInfoLeftItemScreen uiTaskItemLeft = subScreen as UITaskInfoLeftItemScreen;

        // The first argument is the group id times 100000 plus 1, and the second is the group id
        // itself; for group 12 that gives 1200001 and 12.
        uiTaskItemLeft.UpdateItem(tasks[index] * 100000 + 1, tasks[index]);
    }

    private void OnUpdateGift(SubScreenBase subScreen, int index)
    {
        UITaskInfoLeftGiftScreen itemScreen = subScreen as UITaskInfoLeftGiftScreen;
        
        // A cell whose index lies past the end of reward is hidden rather than filled.
        if (index < reward.Count)
        {
            itemScreen.Show();
            itemScreen.Updata(reward[index]);
        }
        else
        {
            itemScreen.Hide();
        }
    }

    private void OnSelectTaskItem(SubScreenBase subScreen)
    {
        UITaskInfoLeftItemScreen uiTaskItemLeft = subScreen as UITaskInfoLeftItemScreen;

        // Selecting a cell only forwards to that row's own OnClick.
        uiTaskItemLeft.OnClick();
    }
    private void SetMode(int mode)
    {
        if (mode == 1)
        {
            tasks = taskZu;
        }
        else
        {
            tasks = taskzi;
        }
        // The count is set and the list rebuilt before the first cell is selected, and that
        // selection runs as a coroutine on the control.
        m_Ctrl.reuse.cellCount = tasks.Count;
        m_Ctrl.reuse.Rebuild(true);
        m_Ctrl.StartCoroutine(m_Ctrl.reuse.SelectCell(0));
    }

    private void OnCliCkTaskId(UITaskInfoLeftItemScreen _leftItemScreen)
    {
         leftItemScreen = _leftItemScreen;

        // Clears the selection look of every other listed row, leaving the clicked row as it is.
        foreach (SubScreenBase item in m_Ctrl.reuse.subScreenList)
        {
            UITaskInfoLeftItemScreen itemScreen = (item as UITaskInfoLeftItemScreen);
            if (itemScreen != leftItemScreen)
            {
                itemScreen.OnSelect(false);
            }
        }


        // The name comes from the row's taskId, while the explanation, buttons and rewards use
        // task.group.
        TaskDefine task = Common.m_Configs.GetTaskByID(leftItemScreen.taskId);
        if (task != null)
        {
            m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetTaskName(task.ID);

            TaskExplanDefine expTask = Common.m_Configs.GetTaskExplanByID(task.group);
            if (expTask!=null)
            {
                m_Ctrl.txtInfo.text = LanguageUtil.GetLanguageMsgByID(expTask.explan);
            }
            else
            {
                m_Ctrl.txtInfo.text = "null";
            }


            // The info box height is 24 per rendered line, so three lines give a height of 72 and
            // the width is unchanged.
            int line = m_Ctrl.txtInfo.GetTextInfo(m_Ctrl.txtInfo.text).lineCount;
            m_Ctrl.txtInfo.rectTransform().sizeDelta = new Vector2(m_Ctrl.txtInfo.rectTransform().sizeDelta.x, 24*line);
            // The reset button needs a non-empty needinfo list and CheckOnTask returning true for
            // the group.
            if (expTask != null && expTask.needinfo!=null && expTask.needinfo.Count>0 && Singleton<TaskLogic>.Instance.CheckOnTask(task.group))
            {
                m_Ctrl.btnChongZhi.SetActiveEx(true);
            }
            else
            {
                m_Ctrl.btnChongZhi.SetActiveEx(false);
            }
            // The transfer button shows only when CheckOnTask is false for the group and the group
            // is not in finishTasks.
            m_Ctrl.btnCS.SetActiveEx(!Singleton<TaskLogic>.Instance.CheckOnTask(task.group) && !Singleton<Role>.Instance.roleAttr.finishTasks.Contains(task.group));
            
            // When a config exists, reward refers to the config's own list rather than a copy.
            reward = expTask != null ? expTask.reward : new List<taskexinfo>();
            m_Ctrl.reuseGift.cellCount = reward.Count;
            m_Ctrl.reuseGift.Rebuild(true);

        }
        else
        {
            // For an unknown task id, the name shows null, the rewards are cleared and both
            // buttons are hidden, while txtInfo keeps its earlier text.
            m_Ctrl.txtName.text = "null";

            reward = new List<taskexinfo>();
            m_Ctrl.reuseGift.cellCount = 0;
            m_Ctrl.reuseGift.Rebuild(true);

            m_Ctrl.btnCS.SetActiveEx(false);
            m_Ctrl.btnChongZhi.SetActiveEx(false);
        }
    }

    private void OnConfirmResult(EResult result)
    {
        if (result == EResult.OK)
        {
            // Sends the reset for the group that GetTaskGroup derives from the stored row's
            // taskId.
            ClientSendProtocolMsg.SendTaskReset(Singleton<TaskLogic>.Instance.GetTaskGroup(leftItemScreen.taskId));
        }
    }

    private void TaskInfoResponse(MessageRouteArg arg)
    {
        if (leftItemScreen != null)
        {
            // Any Task_TaskInfo message reruns the refresh for the stored row, so its texts,
            // buttons and rewards follow the new task state.
            OnCliCkTaskId(leftItemScreen);
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.onCliCkTaskId.RemoveListener(OnCliCkTaskId);
        MessageRoute.UnReg(typeof(Task_TaskInfo.request), TaskInfoResponse);
    }

}
