/*
 * Shows the modal prompt that stays over the battle while a target is picked for attack, skill or
 * capture. Its parameter carries who acts (role or pet), the command type, optional text and the
 * rid. Once the prefab loads, the control is bound, two sprites are swapped, the close button is
 * wired and the texts are filled. Closing clears all target arrows and hands control back: a
 * role's command is cancelled, while a pet returns to its skill picker.
 */
using DG.Tweening;
using Data;
using SprotoType;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using BestHTTP;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine;


/// <summary>
/// huanPi.images needs at least two entries, because OnHuanPi writes indexes 0 and 1.
/// </summary>
public class UIBattleCmdSelectPromptCtrl : UICtrlBase
{
    public  TMPro.TextMeshProUGUI txtTitle;
    public  TMPro.TextMeshProUGUI txtContent;
    public  Button btnClose;
    public  UIImgHuanPi huanPi;
}


public class UIBattleCmdSelectPromptScreenParam : ScreenParameter
{
    public RoleType roleType;
    public EBattleCmdType battleCmd;
    public string txtContent;
    public long m_rid;

    /// <summary>
    /// txtContent is read only for Skill, and _rid only when a non-role closes the prompt.
    /// </summary>
    public UIBattleCmdSelectPromptScreenParam(RoleType _roleType, EBattleCmdType _battleCmd, string _txtContent = null, long _rid = 0)
    {
        this.roleType = _roleType;
        this.battleCmd = _battleCmd;
        this.txtContent = _txtContent;
        this.m_rid = _rid;
    }
}

public class UIBattleCmdSelectPromptScreen : ScreenBase
{
    private UIBattleCmdSelectPromptCtrl m_Ctrl;
    private UIBattleCmdSelectPromptScreenParam m_Param;
    public UIBattleCmdSelectPromptScreen(ScreenParameter parameter) : base(@"UIBattleCmdSelectPrompt", parameter)
    { }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIBattleCmdSelectPromptCtrl;
        // The screen must be opened with a UIBattleCmdSelectPromptScreenParam, because InitScreen
        // and OnClickClose both read it.
        m_Param = param as UIBattleCmdSelectPromptScreenParam;
        OnHuanPi();
        m_Ctrl.btnClose.onClick.AddListener(OnClickClose);

        InitScreen();
    }

    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_battlehome"), "img_ziduodeshihou");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big2");
    }

    /// <summary>
    /// 初始化
    /// </summary>
    private void InitScreen()
    {
        // Attack and Skill share one title and Capture has its own. The content line appears only
        // for Skill, wrapped in 【】, so a skill named X reads 【X】. Other command types leave both
        // texts as the prefab has them.
        switch (m_Param.battleCmd)
        {
            case EBattleCmdType.Attack:
                m_Ctrl.txtTitle.text = LanguageUtil.GetLanguageMsgByID(70552, LanguageUtil.GetLanguageMsgByID(10000092));
                m_Ctrl.txtTitle.SetActiveEx(true);
                m_Ctrl.txtContent.SetActiveEx(false);
                break;
            case EBattleCmdType.Skill:
                {
                    m_Ctrl.txtTitle.text = LanguageUtil.GetLanguageMsgByID(70552, LanguageUtil.GetLanguageMsgByID(10000092));
                    m_Ctrl.txtTitle.SetActiveEx(true);
                    m_Ctrl.txtContent.SetActiveEx(true);
                    m_Ctrl.txtContent.text = string.Format(@"【{0}】", m_Param.txtContent);
                }
                break;
            case EBattleCmdType.Capture:
                m_Ctrl.txtTitle.text = LanguageUtil.GetLanguageMsgByID(70552, LanguageUtil.GetLanguageMsgByID(31079));
                m_Ctrl.txtTitle.SetActiveEx(true);
                m_Ctrl.txtContent.SetActiveEx(false);
                break;
        }
    }

    private void OnClickClose()
    {
        CloseSelf();
        //隐藏所有目标选择箭头
        BattleHandler.Instance.HideAllTargetEffect();
        // For the role, the cancel reaches UIBattleCmdScreen, which unticks the toggle. A pet has
        // no toggle, so its skill picker is reopened from the pet's battle number instead.
        if (m_Param.roleType == RoleType.ROLE)
        {
            EventManager.OnCancelSelectBattleCmd.BroadcastMessage(m_Param.battleCmd);
            Debug.Log("OnCancelSelectBattleCmd.BroadcastMessage 7777");
        }
        else
        {
            long battleNo = BattleLogic.Instance.GetBattleNoByRid(m_Param.m_rid, RoleType.PET);
            List<SkillInfo> skillInfos = BattleScene.Instance.m_roleInfos[battleNo].roleAttr.skills;
            List<SkillLimitInfoEx> skillLimitInfos = BattleScene.Instance.m_roleInfos[battleNo].roleAttr.skillLimitInfo;
            GameUIManager.mInstance.OpenUI<UIBattleSelectSkillScreen>(new UIBattleSelectSkillScreenParam(m_Param.roleType, skillInfos, skillLimitInfos, _rid: m_Param.m_rid
            ));
        }

    }

    #region override
    protected override void OnInit()
    {
        base.OnInit();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }
    #endregion
}
