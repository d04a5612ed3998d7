/*
 * Shows one task entry in a reusable scroll list and decides what clicking it does. Updata fills
 * the name and description for a TaskInfo. OnClick makes this entry the only selected one among
 * its siblings. It then either asks the server to transfer an unaccepted task, or checks the
 * task's pet conditions before starting navigation. HasPet and the inline pet checks may show a
 * tip or open the pet panel and stop before navigation is reached.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Data;
using Framework;
using TMPro;

/// <summary>
/// Widget references read by TaskItemScreen: the two texts written in Updata, the effect toggled by
/// SetSelect, and the button wired in OnInit.
/// </summary>
public class TaskItemCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtTaskName;
    public TextMeshProUGUI txtTaskInfo;
    public GameObject effect;
    public Button btn;
}

public class TaskItemScreen : SubScreenBase
{
    TaskItemCtrl                m_Ctrl;
    /// <summary>
    /// Scroll cell parameter; its reuseLayout lists the sibling entries that OnClick deselects.
    /// </summary>
    ScrollCellParameter         m_Param;
    SprotoType.TaskInfo         taskInfo;
    /// <summary>
    /// Kept so that Updata can reapply the selection after the cell is refilled with another task.
    /// </summary>
    bool                        isSelect;


    public TaskItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
       
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as TaskItemCtrl;
        m_Param = param as ScrollCellParameter;
        // Listeners are cleared before adding OnClick, so re-running OnInit leaves a single
        // handler.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    void OnClick()
    {
        // An isMarketingIndex above 1 blocks the click with a tip, before the selection changes.
        if (taskInfo.isMarketingIndex > 1)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(40000000100));
            return;
        }
        // Each sibling is deselected before this one is selected. The highlight is therefore set
        // even when the team-member check below stops the click.
        foreach (var subS in m_Param.reuseLayout.subScreenList)
        {
            TaskItemScreen itemScreen = subS as TaskItemScreen; 
            if(itemScreen!=this)
                itemScreen.SetSelect(false);
        }
        SetSelect(true);
        if (Singleton<Role>.Instance.roleAttr.teamStatus == (int)TeamStatus.MEMBER)
        {
            UITool.ShowRollTipMsgBox(Common.GetLanguageMsgByIDEx(30746));
            return;
        }
        
        
        var data = Common.m_Configs.GetTaskByID(taskInfo.taskId);
        
        // An unaccepted task is never navigated here. If its accept condition holds, the start NPC
        // is stored and a transfer is requested; otherwise the task's prompt text is shown.
        if (taskInfo.taskStatus == (int)TaskStatus.WAIT)
        {
            if (TaskLogic.Instance.CheckTaskAcceptCondition(taskInfo.taskId))
            {
                Singleton<Role>.Instance.waitRid = data.startNpc;
                ClientSendProtocolMsg.SendTaskTransfer(taskInfo.taskId);
            }
            else
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(data.taskPrompt), null));
            }
            return;
        } 
        
        //需要制作的物品和宠物
        if (data != null && data.waitItem.Count > 0)
        {
            // One check request is sent per waited item, each with count 1.
            foreach (var waitInfo in data.waitItem)
            {
                ClientSendProtocolMsg.SendTaskwaitThingCheck(waitInfo.itemId, 1);
            }
        }

        if (data != null && data.waitPet.petId > 0)
        {
            ClientSendProtocolMsg.SendRoleModifyFlag(data.waitPet.petId, 2);
        }
        
        //条件
        if (data != null)
            foreach (var con in data.condition)
            {
                // A condition on a pet ID or image passes when enough matching pets exist, which
                // breaks out of the loop so later conditions are not checked. If the player has
                // only a looser match, the tip shows the required trans and level. With none at
                // all, the pet panel opens.
                if (con.petImage > 0 || con.petId>0)
                {
                    // A petNum of 0 is treated as 1. The value is written back into the condition
                    // object itself.
                    if (con.petNum == 0)
                        con.petNum = 1;
                    if (PetLogic.Instance.GetPetCountByImageId(con.petId,con.petImage,con.petLevel,con.petTrans,con.petPoint) >= con.petNum)
                        break;

                    if (PetLogic.Instance.GetPetCountByImageId(con.petId, con.petImage, 1, 0, 0) > 0)
                    {
                        UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(31955),con.petTrans,con.petLevel));
                        return;
                    }
                    else
                    {
                        SingletonMono<GameUIManager>.Instance.OpenUI<UIPetPanelScreen>(
                            new UIPetPanelScreenParam(EUIPetMode.Manual, con.petId));
                        return;
                    }
                }

                if (con.petDna > 0)
                {
                    MonsterDNADefine  petType= Common.m_Configs.GetMonsterDNAByID(con.petDna);
                    //程序赋值
                    if(con.petNum==0) 
                        con.petNum = 1;
                    // HasPet returns 1 when enough pets exist, which ends the loop, 0 when a tip
                    // has already been shown, which stops the click, and 2 when no pet matches,
                    // which opens the pet panel.
                    int result = HasPet(con, petType);
                
                    //没有该宠物 打开宠物界面
                    if (result == 2)
                    {
                        SingletonMono<GameUIManager>.Instance.OpenUI<UIPetPanelScreen>(
                            new UIPetPanelScreenParam(EUIPetMode.Manual, (int)petType.petID[petType.priority]));
                        return;
                    }
                
                    //已有足够的宠物
                    if (result == 1)
                        break;
                
                    //有该宠物 但不满足条件
                    if (result == 0)
                    {
                        return;
                    }
                    
                }
            }
        

        if (data != null && data.IsNavigation)
        {
            // When the task is flagged for navigation, a confirm box is shown first, and its
            // callback navigates whatever result it receives.
            GameUIManager.mInstance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(70730), result =>
            { 
                SingletonTemplate<RoleNavigate>.Instance.TaskNavigate(taskInfo.taskId); 
            }));
        }
        else
        {
            SingletonTemplate<RoleNavigate>.Instance.TaskNavigate(taskInfo.taskId);
        }
    }

    /// <summary>
    /// Writes the name and description, then reapplies the stored selection so the effect matches
    /// after the cell is reused for this task.
    /// </summary>
    public void Updata(SprotoType.TaskInfo _taskInfo)
    {
        taskInfo    =   _taskInfo;
        m_Ctrl.txtTaskName.text = SingletonTemplate<DataManager>.Instance.GetTaskName(taskInfo.taskId);
        m_Ctrl.txtTaskInfo.text = SingletonTemplate<DataManager>.Instance.GetTaskDes(taskInfo.taskId);
        SetSelect(isSelect);
    }

    
    /// <summary>
    /// 检测是否拥有该宠物
    /// </summary>
    /// <param name="taskNeed"></param>
    /// <param name="petData"></param>
    /// <returns></returns>
    int HasPet( taskCondition taskNeed , MonsterDNADefine petData)
    {
        // Pet IDs are tried in list order, and the first ID with any pet at all decides the
        // result. Example: with IDs [101, 102] and petNum 2, a single 101 below the required level
        // returns 0 after showing the tip, and 102 is never checked.
        for (int i = 0; i < petData.petID.Count; i++)
        {
            if(PetLogic.Instance.GetPetCountByImageId((int)petData.petID[i],0,taskNeed.petLevel,taskNeed.petTrans,taskNeed.petPoint) >= taskNeed.petNum)
                return 1;
            else if (PetLogic.Instance.GetPetCountByImageId((int)petData.petID[i], 0, 1, 0, 0) > 0)
            {
                UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(31955),taskNeed.petTrans,taskNeed.petLevel));
                return 0;
            }
        }
        
        // Reached only when none of the IDs has any pet in the looser query.
        return 2;
    }

    /// <summary>
    /// Stores the flag for Updata and shows the highlight effect only when selected.
    /// </summary>
    public void SetSelect(bool selected)
    {
        isSelect = selected;
        m_Ctrl.effect.SetActive(selected);
    }
}
