/*
 * Opens a skill-switch popup at a given position and lists fixed action entries followed by the
 * role's own skills, one row per entry, through a reusable list. OnLoadSuccessed caches the
 * controller, applies its sprites and wires the close button. OnInit builds the list and places
 * the root. OnUpdateItem fills each row, and the row's item screen handles the click. When the
 * popup closes, the caller's onConfirm callback runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using TMPro;
using UnityEngine.EventSystems;
using DG.Tweening;
using SprotoType;

public class UISwitchSelectSkillScreen : ScreenBase
{
    UISwitchSelectSkillCtrl m_Ctrl;
    UISwitchSelectSkillScreenParam m_Param;

    #region 技能信息
    /// <summary>
    /// Rebuilt on every OnInit. Ids 8000 and 9000 at level 1 always come first, 7000 follows only
    /// for ROLE, and then the passed skills are added. A ROLE with two skills gives five rows, with
    /// the skills at indices 3 and 4.
    /// </summary>
    List<SkillInfo> skillList = new List<SkillInfo>();
    #endregion
    public UISwitchSelectSkillScreen(ScreenParameter parameter) : base(UIConst.UISwitchSelectSkill, parameter)
    {

    }
   
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl=ctrl as UISwitchSelectSkillCtrl;
        OnHuanPi();
        RegisterScreenClose(m_Ctrl.btnClose);
    }
    /// <summary>
    /// 换皮赋值
    /// </summary>
    private void OnHuanPi()
    {
        //信息框图标
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uiswitchrole), "img_xinkuang");
        //头图
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uiswitchrole), "renwutu");
        //背景图
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uiswitchrole), "img_qiehuan_guanbi");
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UISwitchSelectSkillScreenParam;
        skillList.Clear();
        //技能按钮默认顺序
        SkillInfo _Skillinfo1 = new SkillInfo();
        _Skillinfo1.skillId = 8000;
        _Skillinfo1.skillLevel = 1;
        skillList.Add(_Skillinfo1);
        SkillInfo _Skillinfo2 = new SkillInfo();
        _Skillinfo2.skillId = 9000;
        _Skillinfo2.skillLevel = 1;
        skillList.Add(_Skillinfo2);
        if (m_Param.roleType == RoleType.ROLE)
        {
            SkillInfo _Skillinfo3 = new SkillInfo();
            _Skillinfo3.skillId = 7000;
            _Skillinfo3.skillLevel = 1;
            skillList.Add(_Skillinfo3);
        }
        // Only the first skill's HasSkillPos is checked before sorting by skillPos. List.Sort
        // reorders the caller's list in place.
        if (m_Param.skills != null && m_Param.skills.Count > 0 && m_Param.skills[0].HasSkillPos)
        {
            m_Param.skills.Sort((x, y) => x.skillPos.CompareTo(y.skillPos));
        }
        if (m_Param.skills != null)
        {
            skillList.AddRange(m_Param.skills);
        }
        
        InitScreen();
        m_Ctrl.root.position = m_Param.pos;
    }

    protected override void OnClose()
    {
        base.OnClose();
        // onConfirm runs on every close that reaches OnClose, whether or not a row was picked.
        if (m_Param != null)
        {
            m_Param.onConfirm?.Invoke();
        }
    }
    /// <summary>
    /// 绑定滚动图显示
    /// </summary>
    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UISwicthSelectSkillItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = skillList.Count;
    }

    private void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        (subScreenBase as UISwicthSelectSkillItemScreen).UpdateItem(skillList[index], index,m_Param.rid,m_Param.roleType);
    }
}
