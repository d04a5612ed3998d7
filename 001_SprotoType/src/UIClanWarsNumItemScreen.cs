/*
 * Drives one recycled list row. OnInit casts the generic control to UIClanWarsNumItemCtrl, and
 * Updata copies one FamilyBattleType's name and two counts into the row.
 */
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIClanWarsNumItemScreen : SubScreenBase
{
    UIClanWarsNumItemCtrl m_Ctrl;

    public UIClanWarsNumItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIClanWarsNumItemCtrl;
    }

    /// <summary>
    /// Called by the parent list for each visible index, after OnInit has set m_Ctrl.
    /// </summary>
    public void Updata(FamilyBattleType familyBattle)
    {
        m_Ctrl.txtFamilyName.text = familyBattle.fmName;
        m_Ctrl.txtFamilyNum.text = familyBattle.pNum.ToString();
        m_Ctrl.txtFamilyJoin.text = familyBattle.allNum.ToString();
    }
}
