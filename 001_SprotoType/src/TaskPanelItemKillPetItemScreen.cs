/*
 * Fills one kill-target row inside a task entry. It draws the target pet through a fresh
 * CommonPetScreen on the row's pet widget. It then writes progress as schedule/required, in green
 * once the player's recorded schedule for the given task reaches the required count and in red
 * otherwise.
 */
using Data;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Spine.Unity;
using SprotoType;

///
/// TaskPanelItemKillPetItemScreen
///
public partial class TaskPanelItemKillPetItemScreen : SubScreenBase
{
    private TaskPanelItemKillPetItemCtrl m_Ctrl;

    public TaskPanelItemKillPetItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as TaskPanelItemKillPetItemCtrl;
    }

    public void Updata(TaskKillPet killPet,long taskId)
    {
        CommonPetScreen commonPetScreen = new CommonPetScreen(m_Ctrl.petCtrl, null);
        commonPetScreen.Init();
        commonPetScreen.UpdatePet(killPet.petId, 0, 0, false, "");
        // Scans every task record the role holds, and only the record whose taskId matches writes
        // the text. With no match the text keeps its previous value. Example: a schedule of 3
        // against petNum 5 shows a red 3/5.
        foreach (var item in Singleton<Role>.Instance.taskInfos)
        {
            if (item.Value.taskId == taskId)
            {
                if (item.Value.taskSchedule >= killPet.petNum)
                {
                    m_Ctrl.task.text = string.Format("<color=#36ff00>{0}</color>", item.Value.taskSchedule.ToString() + "/" + killPet.petNum.ToString());
                }
                else
                {
                    m_Ctrl.task.text = string.Format("<color=#ff0000>{0}</color>", item.Value.taskSchedule.ToString() + "/" + killPet.petNum.ToString());
                }
            }
        }
    }
}
