/*
 * Holds the inspector references for the task details window and drives its two kinds of list
 * cell. Each left-hand cell shows one task's title and a type icon chosen by whether its group is
 * a main task. It also shows a selection highlight and a status label for groups that are doing or
 * waiting. A cell redraws itself when a Task_TaskInfo request message is routed and broadcasts its
 * task id when clicked. Each right-hand cell shows one reward, either as an item or as a pet whose
 * click opens the pet info window.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using SprotoType;
using Data;

public class UITaskDetailsCtrl: UICtrlBase
{
    public ReuseLayout taskReuseLayout;
    public Button btnClose;
    public Tab tabDoing;
    public Tab tabComplate;
    public UITaskDetailsShowCtrl taskDetailsShowCtrl;
    public UIImgHuanPi huanPi;
}
public class UITaskDetailsItemCtrl: UISubCtrlBase
{
    public TextMeshProUGUI txtTitle;
    public Image ImgActive;
    public Image ImgType;
    public Button btn;
    public GameObject goUse;
    public TextMeshProUGUI goUseTxt;
}
public class UITaskDetailsItemScreen: SubScreenBase
{
    UITaskDetailsItemCtrl m_Ctrl;
    public long taskId;
    public long m_taskGroupId;
    /// <summary>
    /// Selection flag that UpdateItem does not reset, so a reused cell keeps whatever highlight it
    /// last had until SetSeleted changes it.
    /// </summary>
    private bool isSelect = false;
    public UITaskDetailsItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UITaskDetailsItemCtrl;
        m_Ctrl.btn.AddListener(OnClick);
        // Registered here and removed in OnDestroy with the same handler, so the route stops
        // calling this cell once it is destroyed.
        MessageRoute.Reg(typeof(Task_TaskInfo.request), TaskInfoResponse);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        MessageRoute.UnReg(typeof(Task_TaskInfo.request), TaskInfoResponse);
    }

    private void TaskInfoResponse(MessageRouteArg arg)
    {
        // taskId stays 0 until UpdateItem has filled the cell, so unfilled cells ignore the
        // message.
        if (taskId > 0)
        {
            UpdateItem(taskId,m_taskGroupId);
        }
    }

    public void UpdateItem(long _taskId, long taskGroupId)
    {
        // Two ids are kept: taskId for the title lookup and the selection broadcast, taskGroupId
        // for the main-task and status checks.
        taskId = _taskId;
        m_taskGroupId = taskGroupId;
        TaskDefine _taskDefine = Common.m_Configs.GetTaskByID(taskId);
        if (_taskDefine!=null)
        {
            m_Ctrl.txtTitle.text = SingletonTemplate<DataManager>.Instance.GetTaskName(_taskDefine.ID);
        }
        else
        {
            m_Ctrl.txtTitle.text = "null";
        }

        if (Singleton<TaskLogic>.Instance.IsMainTask(taskGroupId))
        {
            m_Ctrl.ImgType.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName(UIAtlasName.uispr_uitaskdetails), "img_renwu-zhu");
        }
        else
        {
            m_Ctrl.ImgType.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName(UIAtlasName.uispr_uitaskdetails), "img_renwu-zhixian");
        }

        bool _isDoing = Singleton<TaskLogic>.Instance.CheckTaskDoing(taskGroupId);
        bool _isWaiting = Singleton<TaskLogic>.Instance.CheckTaskWaiting(taskGroupId);
        // The label is visible when the group is doing or waiting; if both are true the doing text
        // wins because it is checked first. When neither holds, the label is hidden but keeps its
        // old text.
        m_Ctrl.goUse.SetActive(_isDoing || _isWaiting);
        if (_isDoing)
        {
            m_Ctrl.goUseTxt.text = LanguageUtil.GetLanguageMsgByID(31212);
        }
        else if (_isWaiting)
        {
            m_Ctrl.goUseTxt.text = LanguageUtil.GetLanguageMsgByID(70345);
        }
        // Reapplies the stored flag instead of clearing it.
        SetSeleted(isSelect);
    }

    public void SetSeleted(bool _isSelect)
    {
        isSelect = _isSelect;
        m_Ctrl.ImgActive.SetActiveEx(isSelect);
    }
    public void OnClick()
    {
        // Broadcasts before highlighting itself: the window's handler clears every cell with a
        // different taskId, then the next line marks this one.
        EventManager.OnSelectTaskDetails.BroadcastMessage(taskId);
        SetSeleted(true);
    }
}
public class UITaskDetailsRightItemCtrl: UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public CommonPetCtrl petCtrl;
}
public class UITaskDetailsRightItemScreen: SubScreenBase
{
    UITaskDetailsRightItemCtrl m_Ctrl;

    public UITaskDetailsRightItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UITaskDetailsRightItemCtrl;
    }

    public void Updata(taskexinfo task)
    {
        if (task != null)
        {
            // Item ids take priority, so a reward with both an item id and a pet id above zero is
            // drawn as an item. A reward with neither also falls back to the item display. A null
            // task leaves the cell as it was.
            if (task.itemId > 0)
            {
                m_Ctrl.itemCtrl.SetActiveEx(true);
                m_Ctrl.petCtrl.SetActiveEx(false);
                // A fresh UICommonItemScreen wraps the same control on every call.
                UICommonItemScreen _UICommonItemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl, null);
                _UICommonItemScreen.Init();
                _UICommonItemScreen.UpdateItemByReward(task);
            }
            else if (task.petId > 0)
            {
                m_Ctrl.itemCtrl.SetActiveEx(false);
                m_Ctrl.petCtrl.SetActiveEx(true);
                // The callback receives the pet id and opens the pet info window for that pet.
                CommonPetScreen _CommonPetScreen = new CommonPetScreen(m_Ctrl.petCtrl, new CommonPetScreenParameter((int petID) => {
                    SingletonMono<GameUIManager>.Instance.OpenUI<CommonPetInfoScreen>(new CommonPetInfoScreenParameter(petID));
                }));
                _CommonPetScreen.Init();
                _CommonPetScreen.UpdatePet(task.petId);
            }
            else
            {
                m_Ctrl.itemCtrl.SetActiveEx(true);
                m_Ctrl.petCtrl.SetActiveEx(false);
                UICommonItemScreen _UICommonItemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl, null);
                _UICommonItemScreen.Init();
                _UICommonItemScreen.UpdateItemByReward(task);
            }
        }
    }
}
