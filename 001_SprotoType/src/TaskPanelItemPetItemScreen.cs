/*
 * Fills one required-pet row. It draws the pet through a new CommonPetScreen and shows how many
 * matching pets the player owns against a fixed requirement of one. The level text from
 * StringUtil.GetLevel follows in brackets.
 */
using Data;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Spine.Unity;
using SprotoType;

///
/// TaskPanelItemPetItemScreen
///
public partial class TaskPanelItemPetItemScreen : SubScreenBase
{
    private TaskPanelItemPetItemCtrl m_Ctrl;

    public TaskPanelItemPetItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as TaskPanelItemPetItemCtrl;
    }

    public void Updata(TaskPetSet petSet)
    {
        CommonPetScreen commonPetScreen = new CommonPetScreen(m_Ctrl.petCtrl, null);
        commonPetScreen.Init();
        commonPetScreen.UpdatePet(petSet.petId, 0, 0, true, "");
        string str = "";
        int petCount = Singleton<PetLogic>.Instance.GetPetCount(petSet.petId, petSet.petLevel, (long)petSet.petTrun, 0L, 0, petSet.reheatTimes, 0L);
        // Any owned count above zero turns green. The count is not capped, so owning 3 shows a
        // green 3/1, while owning 0 shows a red 0/1.
        if (petCount > 0)
        {
            str = string.Format("<color=#36ff00>{0}/{1}</color>({2})", petCount, 1, StringUtil.GetLevel(petSet.petTrun, petSet.petLevel));
        }
        else
        {
            str = string.Format("<color=#ff0000>{0}/{1}</color>({2})", petCount, 1, StringUtil.GetLevel(petSet.petTrun, petSet.petLevel));
        }
        m_Ctrl.task.text = str;
    }
}
