/*
 * Shows the details of one selected task: its name, its group's explanation text, a reward list
 * and a reset button. UpdateSubScreen looks the task up and finds the explanation by the task's
 * group. It then rebuilds the reward layout, whose cells are filled by OnUpdateCommonItem.
 * Resetting asks for confirmation and, when the role has enough stone, sends a reset request for
 * the task's group.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Data;

public class UITaskDetailsShowCtrl : UISubCtrlBase
{
    public ReuseLayout itemReuseLayout;

    public TextMeshProUGUI txtTitle;
    public TextMeshProUGUI txtDetails;
    public Button btnReset;

}
public class UITaskDetailsShowScreen : SubScreenBase
{
    UITaskDetailsShowCtrl m_Ctrl;
    long taskId;
    /// <summary>
    /// Rewards of the shown group; cells whose index is past its end are hidden.
    /// </summary>
    public List<taskexinfo> reward = new List<taskexinfo>();
    public UITaskDetailsShowScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        m_Ctrl = ctrl as UITaskDetailsShowCtrl;
        // The reset listener is added in the constructor, so it is in place before OnInit runs.
        m_Ctrl.btnReset.onClick.AddListener(OnClickReset);
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl.itemReuseLayout.cellScreenBase = typeof(UITaskDetailsRightItemScreen);
        m_Ctrl.itemReuseLayout.onUpdateCell += OnUpdateCommonItem;
    }

    private void OnUpdateCommonItem(SubScreenBase subScreenBase, int index)
    {
        UITaskDetailsRightItemScreen _UITaskDetailsRightItemScreen = subScreenBase as UITaskDetailsRightItemScreen;
        if (index < reward.Count)
        {
            _UITaskDetailsRightItemScreen.Show();
            _UITaskDetailsRightItemScreen.Updata(reward[index]);
        }
        else
        {
            _UITaskDetailsRightItemScreen.Hide();
        }
    }
    public void UpdateSubScreen(long _taskId)
    {
        taskId = _taskId;

        TaskDefine _taskDefine = Common.m_Configs.GetTaskByID(taskId);
        if (_taskDefine != null)
        {
            m_Ctrl.txtTitle.text = SingletonTemplate<DataManager>.Instance.GetTaskName(_taskDefine.ID);
        }
        else
        {
            m_Ctrl.txtTitle.text = "null";
        }

        // With no task definition only the title changes; the text, the rewards and the button
        // keep the previous task's content.
        if (_taskDefine != null)
        {
            TaskExplanDefine _TaskExplanDefine = Common.m_Configs.GetTaskExplanByID(_taskDefine.group);
            if (_TaskExplanDefine != null)
            {
                m_Ctrl.txtDetails.text = LanguageUtil.GetLanguageMsgByID(_TaskExplanDefine.explan);
            }
            else
            {
                m_Ctrl.txtDetails.text = "null";
            }
            m_Ctrl.btnReset.SetActiveEx(Singleton<TaskLogic>.Instance.CheckOnTask(_taskDefine.group));

            // A missing explanation gives an empty reward list, so the layout gets zero cells.
            reward = _TaskExplanDefine != null ? _TaskExplanDefine.reward : new List<taskexinfo>();
            m_Ctrl.itemReuseLayout.cellCount = reward.Count;
            m_Ctrl.itemReuseLayout.Rebuild(true, false, false, false);
            // Forces the parent layout to recalculate now, so sizes fit the new text and rewards.
            LayoutRebuilder.ForceRebuildLayoutImmediate(m_Ctrl.parentCtrl.rectTransform());

            m_Ctrl.txtDetails.SetActiveEx(false);
            m_Ctrl.txtDetails.SetActiveEx(true);
            //显示重置按钮功能
            bool _isDoing = Singleton<TaskLogic>.Instance.CheckTaskDoing(Singleton<TaskLogic>.Instance.GetTaskGroup(taskId));
            Singleton<TaskLogic>.Instance.GetTaskGroupType(taskId);
            // This later assignment sets the button's final state: shown only when the group can
            // be reset and is in progress.
            m_Ctrl.btnReset.SetActiveEx(Singleton<TaskLogic>.Instance.isCanResetTask(_taskDefine.group) && _isDoing);
        }
    }

    private void OnClickReset()
    {
        // The cost shown here and needStone in OnConfirmResult are separate literals and must stay
        // equal.
        string msg = LanguageUtil.GetLanguageMsgByID(70731, new object[] { StringUtil.CurrecyToString(ECurrecyType.Stone, "100000", 24) });
        SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(msg, OnConfirmResult));
    }

    private void OnConfirmResult(EResult result)
    {
        if (result == EResult.OK)
        {
            long needStone = 100000;
            // Stone is checked locally before sending; any dialog result other than OK does
            // nothing.
            if (Singleton<Role>.Instance.roleAttr.stone >= needStone)
            {
                // The reset is sent for the group of the task on display.
                ClientSendProtocolMsg.SendTaskReset(Singleton<TaskLogic>.Instance.GetTaskGroup(taskId));
            }
            else
            {
                UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(31920), Common.GetCurrencyTypeImage(RewardType.STONE), needStone));
            }
        }
    }
}
