/*
 * Shows one skill slot and opens the skill detail panel when the slot is tapped. A filled slot
 * shows an icon, a name, a frame and a marker chosen by isPassive. An empty slot shows only the
 * Add button, which runs a callback. OnInit fills the slot from the construction parameter, and
 * either UpdateItemBySkillId overload can refill it later. SetPet supplies extra values, and
 * OnClick forwards whatever the most recent of these calls stored in the fields.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UICommonSkillScreen : SubScreenBase
{
    UICommonSkillCtrl m_Ctrl;
    UICommonSkillScreenParameter m_Param;

    Data.SkillDefine skillDef;
    Data.SkillBattleDefine skillBattleDef;
    Transform pos;

    bool isShowMp;
    bool isShowDel;

    /// <summary>
    /// These stay 0 until SetPet is called; OnClick forwards them as they are.
    /// </summary>
    long skillLevel;
    long petIndex;
    long skillId;
    long rid;

    public UICommonSkillScreen(UISubCtrlBase _ctrl, ScreenParameter parameter = null) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UICommonSkillCtrl;
        m_Param = param as UICommonSkillScreenParameter;
        if (m_Ctrl.imgZhu != null)
            m_Ctrl.imgZhu.SetActiveEx(false);
        if (m_Ctrl.imgBei != null)
            m_Ctrl.imgBei.SetActiveEx(false);
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);
        // Starts from the prefab flag. SetPet can change it only when that flag is true, so a
        // prefab with deletion off never shows it.
        isShowDel = m_Ctrl.isShowDel;
        if (m_Ctrl.Add)
        {
            m_Ctrl.Add.onClick.RemoveAllListeners();
            m_Ctrl.Add.onClick.AddListener(() =>
            {
                m_Param.action?.Invoke();
            });
        }
        // Applied before the branch below, which hides the name again for an empty slot.
        m_Ctrl._name.gameObject.SetActiveEx(m_Ctrl.isShowName);
        pos = m_Ctrl.transform;

        // param is null when none was passed or when it is a different ScreenParameter type. In
        // either case the slot starts empty.
        if (m_Param != null && m_Param.skillDefine != null)
        {
            if (m_Ctrl.icon)
            {
                m_Ctrl.icon.gameObject.SetActiveEx(true);
            }
            skillDef = m_Param.skillDefine;
            // Battle config IDs combine skill and level as ID * 1000 + level. For example, skill
            // 25 at level 3 looks up 25003. Levels must stay below 1000 to keep IDs distinct
            // between skills.
            skillBattleDef = Common.m_Configs.GetSkillBattleByID(m_Param.skillDefine.ID * 1000 + m_Param.skillLevel, null);
            m_Ctrl._name.text =  DataManager.Instance.GetSkillName(skillBattleDef);
            m_Ctrl.icon.sprite = UITool.GetSkillSprite(m_Param.skillDefine.skillIcon);
            isShowMp = m_Param.isShowMp;

            if (m_Ctrl.Add)
            {
                m_Ctrl.Add.gameObject.SetActiveEx(false);
            }

            if (m_Ctrl.kuang)
            {
                m_Ctrl.kuang.SetActiveEx(true);
            }
        }
        else
        {
            if (m_Ctrl._name)
            {
                m_Ctrl._name.gameObject.SetActiveEx(false);
            }

            if (m_Ctrl.icon)
            {
                m_Ctrl.icon.gameObject.SetActiveEx(false);
            }

            if (m_Ctrl.Add)
            {
                m_Ctrl.Add.gameObject.SetActiveEx(true);
            }

            if (m_Ctrl.kuang)
            {
                m_Ctrl.kuang.SetActiveEx(false);
            }
        }

    }

    /// <summary>
    /// Changes only what is displayed. skillDef and skillBattleDef keep their values, so a tap
    /// still opens the panel for the skill last set by OnInit or UpdateItemBySkillId.
    /// </summary>
    public void UpdateItem(Sprite sprite, string name)
    {
        m_Ctrl.icon.sprite = sprite;
        m_Ctrl._name.text = name;
    }

    /// <summary>
    /// Looks the skill up by ID and forms the battle ID as skillId * 1000 + skillLevel; for
    /// example, 7 and 2 give 7002. The Add button's listener is left as it was.
    /// </summary>
    public void UpdateItemBySkillId(long skillId, long skillLevel, Transform _pos = null, bool isShowName = true, bool _isShowMp = false)
    {
        isShowMp = _isShowMp;
        skillDef = Common.m_Configs.GetSkillByID(skillId, null);
        m_Ctrl.icon.sprite = UITool.GetSkillSprite(skillDef.skillIcon);
        skillBattleDef = Common.m_Configs.GetSkillBattleByID(skillId * 1000 + skillLevel, null);
        if (skillBattleDef != null && m_Ctrl.name != null)
        {
            m_Ctrl._name.text = DataManager.Instance.GetSkillName(skillBattleDef);
        }
        // A null _pos is allowed; OnClick then falls back to this slot's own transform.
        pos = _pos;
        m_Ctrl._name.gameObject.SetActiveEx(isShowName);
        m_Ctrl.icon.gameObject.SetActiveEx(true);
        // OnInit already registered OnClick. Removing it first keeps a single registration,
        // however many times this method is called.
        m_Ctrl.btn.onClick.RemoveListener(OnClick);
        m_Ctrl.btn.onClick.AddListener(OnClick);

        // The two markers are mutually exclusive: imgZhu shows for non-passive skills and imgBei
        // for passive ones.
        if (m_Ctrl.imgZhu != null)
            m_Ctrl.imgZhu.SetActiveEx(!skillDef.isPassive);
        if (m_Ctrl.imgBei)
            m_Ctrl.imgBei.SetActiveEx(skillDef.isPassive);
        if (m_Ctrl.Add)
        {
            m_Ctrl.Add.gameObject.SetActiveEx(false);
        }
        if (m_Ctrl.kuang)
        {
            m_Ctrl.kuang.SetActiveEx(true);
        }
    }

    /// <summary>
    /// This overload never touches m_Param. When the screen was built with a parameter, OnClick
    /// still sends that parameter's level rather than _skillLevel.
    /// </summary>
    public void UpdateItemBySkillId(Data.SkillDefine _skillDefine, int _skillLevel = 1, bool showMp = false, Action _action = null)
    {
        if (m_Ctrl.Add)
        {
            // Replaces the previous Add callback, including the one from the construction
            // parameter, even when _skillDefine is non-null and the button is then hidden.
            m_Ctrl.Add.onClick.RemoveAllListeners();
            m_Ctrl.Add.onClick.AddListener(() =>
            {
                _action?.Invoke();
            });
        }

        if (_skillDefine != null)
        {
            if (m_Ctrl.icon)
            {
                m_Ctrl.icon.gameObject.SetActiveEx(true);
            }
            skillDef = _skillDefine;
            skillBattleDef = Common.m_Configs.GetSkillBattleByID(_skillDefine.ID * 1000 + _skillLevel, null);
            m_Ctrl._name.text =  DataManager.Instance.GetSkillName(skillBattleDef);
            m_Ctrl.icon.sprite = UITool.GetSkillSprite(_skillDefine.skillIcon);
            isShowMp = showMp;

            if (m_Ctrl.imgZhu != null)
                m_Ctrl.imgZhu.SetActiveEx(!_skillDefine.isPassive);
            if (m_Ctrl.imgBei)
                m_Ctrl.imgBei.SetActiveEx(_skillDefine.isPassive);

            if (m_Ctrl.Add)
            {
                m_Ctrl.Add.gameObject.SetActiveEx(false);
            }

            if (m_Ctrl.kuang)
            {
                m_Ctrl.kuang.SetActiveEx(true);
            }
        }
        else
        {
            if (m_Ctrl._name)
            {
                m_Ctrl._name.gameObject.SetActiveEx(false);
            }

            if (m_Ctrl.icon)
            {
                m_Ctrl.icon.gameObject.SetActiveEx(false);
            }

            if (m_Ctrl.Add)
            {
                m_Ctrl.Add.gameObject.SetActiveEx(true);
            }

            if (m_Ctrl.kuang)
            {
                m_Ctrl.kuang.SetActiveEx(false);
            }
            // This empty branch also hides both markers; OnInit relies on its earlier reset for
            // that instead.
            if (m_Ctrl.imgZhu != null)
                m_Ctrl.imgZhu.SetActiveEx(false);
            if (m_Ctrl.imgBei != null)
                m_Ctrl.imgBei.SetActiveEx(false);
        }


    }

    void OnClick()
    {
        // pos is null after UpdateItemBySkillId received no anchor; the slot's own transform is
        // then passed to the panel.
        if (pos == null)
        {
            pos = m_Ctrl.transform;
        }
        // An empty slot has no skillDef, so tapping it does nothing.
        if (skillDef != null)
        {
            if (m_Param!=null)
            {
                // With a construction parameter, the level comes from m_Param.skillLevel. The
                // SetPet level, cast from long to int, is used only when the screen was made
                // without a parameter.
                SingletonMono<GameUIManager>.Instance.OpenUI<UICommonSkillPanelScreen>(new UICommonSkillPanelParameter(skillDef, pos, skillBattleDef, true, isShowMp, isShowDel, m_Param.skillLevel, petIndex, skillId, rid));
                return;
            }
            SingletonMono<GameUIManager>.Instance.OpenUI<UICommonSkillPanelScreen>(new UICommonSkillPanelParameter(skillDef, pos, skillBattleDef, true, isShowMp, isShowDel, (int)skillLevel, petIndex, skillId, rid));


        }
    }

    /// <summary>
    /// Only stores values for OnClick to forward; nothing on screen changes.
    /// </summary>
    public void SetPet(long _skillLevel, long _petIndex, long _skillId, long _rid, bool _isShowDel)
    {
        skillLevel = _skillLevel;
        petIndex = _petIndex;
        skillId = _skillId;
        rid = _rid;
        if (m_Ctrl.isShowDel)
        {
            isShowDel = _isShowDel;

        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        // Drops OnClick and any other main-button listeners, so the button no longer calls into
        // this screen after it is destroyed.
        m_Ctrl.btn.onClick.RemoveAllListeners();
    }

}
