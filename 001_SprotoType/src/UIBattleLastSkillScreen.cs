/*
 * Shows the auto-battle countdown together with the commands the role and its pet will issue
 * automatically. OnInit loads three countdown sprites into the control, registers two message
 * routes and one event, and fills the icons. It then starts the countdown or hides, depending on
 * the role's isAuto flag. A CMD-begin message or an auto-flag change for the logged-in role
 * restarts the countdown, while the command-sequence message hides the panel. One Scheduler held
 * in the scheduler field runs the countdown; it is stopped before each restart and on destroy.
 */
using Data;
using SprotoType;
using System;
using UnityEngine;

public class UIBattleLastSkillScreen : SubScreenBase
{
    private UIBattleLastSkillCtrl m_Ctrl;
    public UIBattleLastSkillScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) :
                                base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBattleLastSkillCtrl;
        // Fills slots 0 to 2 of sprs, which the countdown later indexes by the remaining count.
        m_Ctrl.sprs[0] = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "img_daojishi_1");
        m_Ctrl.sprs[1] = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "img_daojishi_2");
        m_Ctrl.sprs[2] = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "img_daojishi_3");
        EventManager.OnRoleAutoBattleChange.AddEventListener(OnRoleAutoBattleChange);
        MessageRoute.Reg(typeof(Battle_BattleCmdBegin.request), BattleCmdBeginResponse);
        MessageRoute.Reg(typeof(Battle_BattleCmdSeq.request), BattleSeqResponse);
        // AutoCountTime must be a valid index into sprs; a value of 2 shows the sprite loaded into
        // slot 2.
        m_Ctrl.imgNum.sprite = m_Ctrl.sprs[Common.m_Configs.GetConfig().AutoCountTime];
        InitScreen();
        if (Singleton<Role>.Instance.roleAttr.isAuto > 0)
        {
            ShowCountDown();
        }
        else
        {
            Hide();
        }
    }

    /// <summary>
    /// At the start of the command phase, restarts the countdown only when auto battle is on for
    /// the logged-in role; ShowCountDown also requires CMD mode.
    /// </summary>
    public void BattleCmdBeginResponse(MessageRouteArg arg)
    {
        if (arg == null || arg.rid != Role.curLoginRid)
            return;

        if (Singleton<Role>.Instance.roleAttr.isAuto > 0)
        { 
            ShowCountDown();
        }
    }


    protected override void OnDestroy()
    {
        base.OnDestroy();
        MessageRoute.UnReg(typeof(Battle_BattleCmdBegin.request), BattleCmdBeginResponse);
        MessageRoute.UnReg(typeof(Battle_BattleCmdSeq.request), BattleSeqResponse);
        EventManager.OnRoleAutoBattleChange.RemoveListener(OnRoleAutoBattleChange);
        // Stops any running countdown together with the screen; the null check covers the case
        // where no countdown was started.
        scheduler?.StopScheduler();
    }

    /// <summary>
    /// Reacts only to the logged-in role: it refreshes the icons, then shows or hides the countdown
    /// from the new isAuto value.
    /// </summary>
    private void OnRoleAutoBattleChange(long rid)
    {
        if (rid != Role.curLoginRid)
            return;
        InitScreen();
        if (Singleton<Role>.Instance.roleAttr.isAuto > 0)
        {
            ShowCountDown();
        }
        else
        {
            Hide();
        }
    }

    /// <summary>
    /// Hides the panel when the command sequence arrives for the logged-in role.
    /// </summary>
    public void BattleSeqResponse(MessageRouteArg arg)
    {
        if (arg.rid != Role.curLoginRid)
            return;

        Hide();
    }

    /// <summary>
    /// Does nothing outside CMD mode. Otherwise it shows the control, resets count to AutoCountTime
    /// and replaces any previous scheduler. Each tick decrements count and, while count is still
    /// zero or more, shows sprs[count]; when the scheduler completes, Hide runs. With an
    /// AutoCountTime of 2, the ticks show slot 1 and then slot 0.
    /// </summary>
    public void ShowCountDown()
    {
        if (SingletonTemplate<BattleScene>.Instance.mode != BattleMode.CMD)
            return;
        m_Ctrl.SetActiveEx(true);

        count = Common.m_Configs.GetConfig().AutoCountTime;
        scheduler?.StopScheduler();
        scheduler = Scheduler.Get(m_Ctrl, count, 1, () =>
        {
            if ((--count) >= 0)
            {
                m_Ctrl.imgNum.sprite = m_Ctrl.sprs[count];
            }
        })
            .StartScheduler()
            .SetComplate(Hide);
    }

    /// <summary>
    /// Shared by ShowCountDown and OnDestroy, so only one countdown runs at a time.
    /// </summary>
    private Scheduler scheduler = null;
    /// <summary>
    /// ShowCountDown writes this field, and the tick closure decrements the field itself, not a
    /// copy.
    /// </summary>
    private int count = 3;
    /// <summary>
    /// Sets the role and pet icons from the role's auto commands. The pet icon shows only when
    /// NetDataManager returns a pet with BATTLE status.
    /// </summary>
    private void InitScreen()
    {
        Role role = Singleton<Role>.Instance;
        m_Ctrl.imgPetIcon.SetActiveEx(SingletonTemplate<NetDataManager>.Instance.GetBattlePetByStatus(PetStatus.BATTLE) != null);
        // An autoCmd at or below zero, or a command not listed, leaves the previous sprite in
        // place. ATTACK, DEFENSE and ESCAPE use the icons of config skills 8000, 9000 and 7000,
        // and MAGIC uses the skill whose id is in autoCmdArg.
        if (role.roleAttr.autoCmd > 0)
        {
            if (role.roleAttr.autoCmd == (int)BattleCmd.ATTACK)
            {
                SkillDefine skill = Common.m_Configs.GetSkillByID(8000);
                m_Ctrl.imgRoleIcon.sprite = UITool.GetSkillSprite(skill.skillIcon);
            }
            else if (role.roleAttr.autoCmd == (int)BattleCmd.DEFENSE)
            {
                SkillDefine skill = Common.m_Configs.GetSkillByID(9000);
                m_Ctrl.imgRoleIcon.sprite = UITool.GetSkillSprite(skill.skillIcon);
            }
            else if (role.roleAttr.autoCmd == (int)BattleCmd.MAGIC)
            {
                SkillDefine skill = Common.m_Configs.GetSkillByID(Convert.ToInt64(role.roleAttr.autoCmdArg));
                m_Ctrl.imgRoleIcon.sprite = UITool.GetSkillSprite(skill.skillIcon);
            }
            else if (role.roleAttr.autoCmd == (int)BattleCmd.ESCAPE)
            {
                SkillDefine skill = Common.m_Configs.GetSkillByID(7000);
                m_Ctrl.imgRoleIcon.sprite = UITool.GetSkillSprite(skill.skillIcon);
            }
        }
        // The pet uses the same mapping without ESCAPE, and petAutoCmdArg supplies the skill id
        // for MAGIC.
        if (role.roleAttr.petAutoCmdType > 0)
        {
            if (role.roleAttr.petAutoCmdType == (int)BattleCmd.ATTACK)
            {
                SkillDefine skill = Common.m_Configs.GetSkillByID(8000);
                m_Ctrl.imgPetIcon.sprite = UITool.GetSkillSprite(skill.skillIcon);
            }
            else if (role.roleAttr.petAutoCmdType == (int)BattleCmd.DEFENSE)
            {
                SkillDefine skill = Common.m_Configs.GetSkillByID(9000);
                m_Ctrl.imgPetIcon.sprite = UITool.GetSkillSprite(skill.skillIcon);
            }
            else if (role.roleAttr.petAutoCmdType == (int)BattleCmd.MAGIC)
            {
                SkillDefine skill = Common.m_Configs.GetSkillByID(Convert.ToInt64(role.roleAttr.petAutoCmdArg));
                m_Ctrl.imgPetIcon.sprite = UITool.GetSkillSprite(skill.skillIcon);
            }
        }
    }
}
