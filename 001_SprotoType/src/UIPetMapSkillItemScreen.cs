/*
 * Renders one cell of the pet map skill list. Cells 0 and 1 show skills 8000 and 9000 at level 1,
 * and any cell n from 2 up shows entry n − 2 of the passed list, which is why the owner's cell
 * count is the list size plus two. After the icon is filled, three markers reflect the skill
 * config's passive flag and class.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Data;
using SprotoType;
using TMPro;

public class UIPetMapSkillItemCtrl : UISubCtrlBase
{
    public UICommonSkillCtrl skillCtrl;
    /// <summary>
    /// Marker slots: 0 for a non-passive skill, 1 for a passive one, 2 for the PetActiveSkill
    /// class; at least three are needed.
    /// </summary>
    public List<Image> imgs;
}

public class UIPetMapSkillItemScreen : SubScreenBase
{
    private UIPetMapSkillItemCtrl m_Ctrl;
    public UIPetMapSkillItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    { }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPetMapSkillItemCtrl;
    }

    public void Updata(List<skill> skill, int index)
    {
        SkillDefine skillDefine = null;
        // A fresh skill sub-screen wraps the same widget on every update and is initialised before
        // use.
        UICommonSkillScreen screen = new UICommonSkillScreen(m_Ctrl.skillCtrl, null);
        screen.Init();
        if (index == 0)
        {
            screen.UpdateItemBySkillId(8000, 1, null, true, false);
            skillDefine = Common.m_Configs.GetSkillByID(8000, null);
        }
        else if (index == 1)
        {
            screen.UpdateItemBySkillId(9000, 1, null, true, false);
            skillDefine = Common.m_Configs.GetSkillByID(9000, null);
        }
        else
        {
            screen.UpdateItemBySkillId(skill[index - 2].skillId, skill[index - 2].skillLevel, null, true, false); 
            skillDefine = Common.m_Configs.GetSkillByID(skill[index - 2].skillId, null);
        }
        if (skillDefine != null)
        {
            GameObjectEx.SetActiveEx( m_Ctrl.imgs[0], !skillDefine.isPassive);
            GameObjectEx.SetActiveEx( m_Ctrl.imgs[1], skillDefine.isPassive);
            GameObjectEx.SetActiveEx(m_Ctrl.imgs[2], skillDefine.skillClass == (int)SkillClassEnum.PetActiveSkill); 
        }
        else
        {
            GameObjectEx.SetActiveEx( m_Ctrl.imgs[0], false);
            GameObjectEx.SetActiveEx( m_Ctrl.imgs[1], false);
            GameObjectEx.SetActiveEx( m_Ctrl.imgs[2], false);
        }
    } 
}
