/*
 * Fills one pet cost row and, when it shows the player's own pet, looks for another owned copy
 * that can be submitted with it. The found pet's index is kept in TijaioIndex, which
 * UIHuiLuLeftScreen reads before sending its request; 0 there counts as no pet submitted.
 */
using System.Collections.Generic;
using Data;
using UnityEngine;

public class UIHuiLuLeftPetScreen : SubScreenBase
{
    private UIHuiLuLeftPetCtrl m_Ctrl;

    /// <summary>
    /// Index of the pet picked for submission, or 0 when none. Each Updata resets it first, and a
    /// call with a negative petIndex always leaves it 0.
    /// </summary>
    public long TijaioIndex;

    public UIHuiLuLeftPetScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIHuiLuLeftPetCtrl;
        InitScreen();
    }

    private void InitScreen()
    {
        m_Ctrl.imgKuang.SetActiveEx(false);
        m_Ctrl.imgAdd.SetActiveEx(false);
        m_Ctrl.imgGou.SetActiveEx(false);
    }

    public void Updata(long petId, long petIndex, int num, Role role)
    {
        UICommonItemScreen itemScreen = new UICommonItemScreen(m_Ctrl.petCtrl);
        if (petIndex>=0)
        {
            itemScreen.UpdateSelectPetItem(petIndex, role);
        }
        else
        {
            itemScreen.UpdateSelectPetItem(petId, role);
        }
        TijaioIndex = 0;
        string numstr = StringUtil.GetPetCountWithIndex(petId, num, role.roleAttr.rid);
        
        // A match needs the same petId, a level of at least num, a petIndex other than the shown
        // pet's, and petLock 0. The first match in role.petInfos enumeration order wins, replacing
        // the count text with a coloured x1.
        if (petIndex>=0)
        {
            foreach (KeyValuePair<long, PetInfo> petInfo in role.petInfos)
            {
                if (petInfo.Value.level>=num)
                {
                    if (petInfo.Value.petIndex!=petIndex)
                    {
                        if (petInfo.Value.petLock==0)
                        {
                            if (petInfo.Value.petId==petId && petInfo.Value.petLock==0)
                            {
                                numstr = "<color=#2BDE16FF>  x1</color>";
                                TijaioIndex = petInfo.Value.petIndex;
                                break;
                            }
                        }
                    }
                }
            }
        }

        m_Ctrl.txtNum.text = numstr;

        // The score label is looked up by petId, not by the chosen index.
        m_Ctrl.txtPf.text =  Singleton<PetLogic>.Instance.GetPetScore(petId).ToString();

    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
