/*
 * Shows one activity task group in a fixed panel: its name, a reward item name, and a button that
 * starts the group's first task. The button derives the task id from taskGroup. It then either
 * transfers toward the task or, when the accept check fails, shows the task's prompt text in a
 * message box.
 */
using Data;
using UnityEngine;

public class UIHuoDongItemCtrl : UISubCtrlBase
{
    public TMPro.TextMeshProUGUI txtName;
    public TMPro.TextMeshProUGUI txtGet;
    public UnityEngine.UI.Button btn;
}

public class UIHuoDongItemScreen : SubScreenBase
{
    private UIHuoDongItemCtrl m_Ctrl;
    private long taskGroup;

    public UIHuoDongItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIHuoDongItemCtrl;
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() => 
        {
            //跳转任务
            long taskId = taskGroup * 100000 + 1;
            var taskItem = Common.m_Configs.GetTaskByID(taskId);
            if (Singleton<TaskLogic>.Instance.CheckTaskAcceptCondition(taskId))
            {
                //接取任务,传递
                Singleton<Role>.Instance.waitRid = taskItem.startNpc;
                ClientSendProtocolMsg.SendTaskTransfer(taskId);
            }
            else
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID((long)taskItem.taskPrompt), null, true), true);
            }
        });
    }

    public void Updata(long _taskGroup)
    {
        taskGroup = _taskGroup;
        Data.TaskExplanDefine taskExplanDefine = Common.m_Configs.GetTaskExplanByID(_taskGroup);
        m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetTaskGroupName(_taskGroup);
        // Each reward with a positive itemId overwrites txtGet, so the last such reward is shown;
        // if there is none, the text is left as it was.
        foreach (var item in taskExplanDefine.reward)
        {
            if (item.itemId > 0)
            {
                m_Ctrl.txtGet.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(item.itemId);
            }
        }
    }

}
