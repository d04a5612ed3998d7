/*
 * Fills the task detail panel each time a row of the task list is clicked. It listens on
 * EventManager.onCliCkTaskId and picks one of three states from the clicked group: finished, in
 * progress or waiting, or otherwise the objDai state. For in-progress tasks it shows the name, the
 * description, a level condition and two reuse lists of required pets and items. The lists hold
 * the sets loaded for the clicked task, and the reuse layouts read them back by index through
 * OnUpdatePet and OnUpdateItem. The listener is removed on destroy.
 */
using System;
using System.Collections.Generic;
using Data;
using SprotoType;
using UnityEngine.UI;

public class UITaskInfoRightCtrl : UISubCtrlBase
{
    public UnityEngine.GameObject objJX;//进行中
    public UnityEngine.GameObject objDai;//待领取
    public UnityEngine.GameObject objWC;//完成

    public Image imgZhu;
    public TMPro.TextMeshProUGUI txtName;

    public UnityEngine.GameObject objInfo;
    public TMPro.TextMeshProUGUI txtInfo;

    public UnityEngine.GameObject objTJ;
    public TMPro.TextMeshProUGUI txtTJ;

    public UnityEngine.GameObject objPet;
    public ReuseLayout reusePet;

    public UnityEngine.GameObject objItem;
    public ReuseLayout reuseItem;
}

public class UITaskInfoRightScreen : SubScreenBase
{
    UITaskInfoRightCtrl m_Ctrl;

    /// <summary>
    /// Backing data for reuseItem and reusePet; each cellCount is set to the matching list's Count
    /// before Rebuild.
    /// </summary>
    List<TaskItemSet> taskItems = new List<TaskItemSet>();
    List<TaskPetSet> taskPetSets = new List<TaskPetSet>();
    public UITaskInfoRightScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UITaskInfoRightCtrl;
        InitEvent();
        InitScreen();
    }

    void InitScreen()
    {
        m_Ctrl.objJX.SetActive(false);
        m_Ctrl.objDai.SetActive(false);
        m_Ctrl.objWC.SetActive(false);

        // Starting with zero cells and all state markers hidden leaves the panel empty until the
        // first click.
        m_Ctrl.reusePet.cellScreenBase = typeof(UITaskInfoRightPetScreen);
        m_Ctrl.reusePet.onUpdateCell = OnUpdatePet;
        m_Ctrl.reusePet.cellCount = 0;

        m_Ctrl.reuseItem.cellScreenBase = typeof(UITaskInfoRightItemScreen);
        m_Ctrl.reuseItem.onUpdateCell = OnUpdateItem;
        m_Ctrl.reuseItem.cellCount = 0;
    }

    void InitEvent()
    {
        EventManager.onCliCkTaskId.AddEventListener(OnCliCkTaskId);
    }

    void OnCliCkTaskId(UITaskInfoLeftItemScreen leftItemScreen)
    {
        var isDoing = Singleton<TaskLogic>.Instance.CheckTaskDoing(leftItemScreen.m_taskGroupId);
        // isWating counts as in progress in the branch below, so a waiting task gets the full
        // detail view.
        var isWating = Singleton<TaskLogic>.Instance.CheckTaskWaiting(leftItemScreen.m_taskGroupId);
        // For a finished group only objWC is switched on; the name, description and lists are not
        // redrawn.
        if (Singleton<Role>.Instance.roleAttr.finishTasks.Contains(leftItemScreen.m_taskGroupId))
        {
            m_Ctrl.objJX.SetActive(false);
            m_Ctrl.objDai.SetActive(false);
            m_Ctrl.objWC.SetActive(true);
        }
        else if (isDoing || isWating)//进行中
        {
            //是否为主线
            if (Singleton<TaskLogic>.Instance.IsMainTask(leftItemScreen.m_taskGroupId))
            {
                m_Ctrl.imgZhu.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitaskdetails"), "img_renwu-zhu");
            }
            else
            {
                m_Ctrl.imgZhu.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitaskdetails"), "img_renwu-zhixian");
            }


            var task = Common.m_Configs.GetTaskByID(leftItemScreen.taskId);
            if (task != null)
            {
                m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetTaskName(task.ID);
            }
            else
            {
                // Without a config entry there is nothing to describe, so every detail section is
                // hidden and the method returns with only objJX on.
                m_Ctrl.txtName.text = "null";
                m_Ctrl.objInfo.SetActive(false);
                m_Ctrl.objTJ.SetActive(false);
                m_Ctrl.objPet.SetActive(false);
                m_Ctrl.objItem.SetActive(false);
                m_Ctrl.objJX.SetActive(true);
                m_Ctrl.objDai.SetActive(false);
                m_Ctrl.objWC.SetActive(false);
                return;
            }
            //设置右边信息
            m_Ctrl.objInfo.SetActive(true);
            m_Ctrl.txtInfo.text = SingletonTemplate<DataManager>.Instance.GetTaskDes(task.ID);

            m_Ctrl.objTJ.SetActive(false);
            m_Ctrl.objPet.SetActive(false);
            m_Ctrl.objItem.SetActive(false);

            TaskInfo taskInfo = null;
            // Finds the player's TaskInfo for this group: integer division by 100000 takes the
            // group from the id, e.g. taskId 1200003 gives 12, which matches task.group 12. The
            // first match is used.
            foreach (var info in Singleton<Role>.Instance.taskInfos.Values)
            {
                if (info.taskId / 100000 == task.group)
                {
                    taskInfo = info;
                    break;
                }

            }

            if (taskInfo != null)
            {
                taskItems = SingletonTemplate<DataManager>.Instance.GetTaskItemList(taskInfo.taskId);
                taskPetSets = SingletonTemplate<DataManager>.Instance.GetTaskPetList(taskInfo.taskId);
            }
            string tj = "";
            // Each condition with a level or trans above zero overwrites tj, so the last such
            // condition is the one shown; with none, tj stays empty and objTJ is hidden.
            foreach (var condition in task.condition)
            {
                if (condition.level > 0 || condition.trans > 0)
                {
                    tj = StringUtil.GetLevel(condition.trans, condition.level);
                }
            }
            m_Ctrl.txtTJ.text = tj;
            m_Ctrl.objTJ.SetActive(!string.IsNullOrEmpty(tj));

            m_Ctrl.objItem.SetActive(taskItems.Count > 0);
            m_Ctrl.objPet.SetActive(taskPetSets.Count > 0);
            m_Ctrl.reusePet.cellCount = taskPetSets.Count;
            m_Ctrl.reusePet.Rebuild(true);

            m_Ctrl.reuseItem.cellCount = taskItems.Count;
            m_Ctrl.reuseItem.Rebuild(true);

            m_Ctrl.objJX.SetActive(true);
            m_Ctrl.objDai.SetActive(false);
            m_Ctrl.objWC.SetActive(false);
        }
        else
        {
            m_Ctrl.objJX.SetActive(false);
            m_Ctrl.objDai.SetActive(true);
            m_Ctrl.objWC.SetActive(false);
        }

    }

    /// <summary>
    /// Indexes taskPetSets directly; reusePet.cellCount was set from its Count, so indexes below it
    /// are in range.
    /// </summary>
    void OnUpdatePet(SubScreenBase subScreen, int index)
    {
        (subScreen as UITaskInfoRightPetScreen).Updata(taskPetSets[index]);
    }

    void OnUpdateItem(SubScreenBase subScreen, int index)
    {
        (subScreen as UITaskInfoRightItemScreen).Updata(taskItems[index]);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Removing the listener stops later clicks from reaching this destroyed screen.
        EventManager.onCliCkTaskId.RemoveListener(OnCliCkTaskId);
    }
}
