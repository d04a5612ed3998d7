/*
 * Runs the player character's battle command panel, where seven toggles map to EBattleCmdType
 * values. A selection first cancels any different earlier choice through OnCancelSelectBattleCmd
 * and then broadcasts OnSelectBattleCmd. After that it either sends the command straight away
 * (defense, and escape once allowed) or opens a follow-up screen: the target prompt, or the skill,
 * item or ride picker. selectFuncToggle links consecutive choices, and the cancel event, which
 * this screen both sends and listens to, is what unticks toggles and hides target arrows. When
 * BattleCmdBegin fires for the role, the last command stored in LocalStore for m_rid is replayed
 * as a preselection.
 */
using Data;
using SprotoType;
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using DG.Tweening;
using BestHTTP;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine;

public class UIBattleCmdScreen : SubScreenBase
{
    private UIBattleCmdCtrl m_Ctrl;

    public BattleCmd m_CurBattleCmdType;
    public RoleType m_CurBattleRoleType;

    /// <summary>
    /// Last toggle switched on through either click path. It is null until the first choice and is
    /// never reset to null here, so after a cancel it can still point at an unticked toggle. It
    /// decides which command gets a cancel broadcast when a different one is picked.
    /// </summary>
    private FuncToggle selectFuncToggle;
    /// <summary>
    /// Set by UIBattleHomeScreen before the panel is offered. It keys every LocalStore read,
    /// battle-number lookup, picker parameter and command send in this class.
    /// </summary>
    public long m_rid;//这个战斗属于谁
    private BattleLogic m_BattleLogic = BattleLogic.Instance;
    public UIBattleCmdScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        m_Ctrl = ctrl as UIBattleCmdCtrl;
    }

    /// <summary>
    /// Registers three listeners, and OnDestroy removes the same three. The cancel listener matters
    /// because the selection code relies on its own cancel broadcasts coming back here to untick
    /// toggles and hide target arrows.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        EventManager.OnCancelSelectBattleCmd.AddEventListener(OnCancelSelectBattleCmd);
        MessageRoute.Reg(typeof(Battle_BattleCmdSeq.request), BattleSeqResponse);
        EventManager.BattleCmdBegin.AddEventListener(BattleCmdBegin);
        InitEvent();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        Debug.Log(" battlecmd OnDestroy");
        EventManager.OnCancelSelectBattleCmd.RemoveListener(OnCancelSelectBattleCmd);
        EventManager.BattleCmdBegin.RemoveListener(BattleCmdBegin);
        MessageRoute.UnReg(typeof(Battle_BattleCmdSeq.request), BattleSeqResponse);
    }

    private void InitEvent()
    {
        Debug.Log("InitEvent");
        // Each toggle passes its new state together with a fixed command type, so
        // OnClickFuncToggle knows which button changed without inspecting the sender.
        m_Ctrl.atkToggle.onValueChanged.AddListener((v) =>
        {
            OnClickFuncToggle(v, EBattleCmdType.Attack);
        });
        m_Ctrl.defenseToggle.onValueChanged.AddListener((v) =>
        {
            OnClickFuncToggle(v, EBattleCmdType.Defense);
        });
        m_Ctrl.skillToggle.onValueChanged.AddListener((v) =>
        {
            OnClickFuncToggle(v, EBattleCmdType.Skill);
        });
        m_Ctrl.captureToggle.onValueChanged.AddListener((v) =>
        {
            OnClickFuncToggle(v, EBattleCmdType.Capture);
        });
        m_Ctrl.bagToggle.onValueChanged.AddListener((v) =>
        {
            OnClickFuncToggle(v, EBattleCmdType.Bag);
        });
        m_Ctrl.changeRideToggle.onValueChanged.AddListener((v) =>
        {
            OnClickFuncToggle(v, EBattleCmdType.ChangeRide);
        });
        m_Ctrl.escapeToggle.onValueChanged.AddListener((v) =>
        {
            OnClickFuncToggle(v, EBattleCmdType.Escape);
        });
    }

    /// <summary>
    /// Switched on, a toggle cancels a different earlier command, announces the new one, records
    /// the toggle and runs its action; switched off, it only announces the cancel. Example: attack
    /// is chosen and the player ticks skill. Cancel(Attack) unticks the attack toggle and hides the
    /// target arrows, Select(Skill) is broadcast, selectFuncToggle becomes skillToggle and the
    /// skill picker opens.
    /// </summary>
    private void OnClickFuncToggle(bool isOn, EBattleCmdType cmdType)
    {
        // Any open target prompt belongs to the previous choice, so it is closed first, whether
        // the toggle went on or off.
        GameUIManager.mInstance.CloseUI<UIBattleCmdSelectPromptScreen>();
        if (isOn)
        {
            // Re-selecting the command that is already recorded sends no cancel, so its state is
            // not torn down before being set up again.
            if (selectFuncToggle != null && selectFuncToggle.cmdType != cmdType)
            {
                EventManager.OnCancelSelectBattleCmd.BroadcastMessage(selectFuncToggle.cmdType);
            }
            EventManager.OnSelectBattleCmd.BroadcastMessage(cmdType);
            switch (cmdType)
            {
                case EBattleCmdType.Attack:
                    selectFuncToggle = m_Ctrl.atkToggle;
                    OnClickRoleAttack();
                    break;
                case EBattleCmdType.Skill:
                    selectFuncToggle = m_Ctrl.skillToggle;
                    OnClickRoleSkill();
                    break;
                case EBattleCmdType.Capture:
                    selectFuncToggle = m_Ctrl.captureToggle;
                    OnClickRoleCapture();
                    break;
                case EBattleCmdType.Bag:
                    selectFuncToggle = m_Ctrl.bagToggle;
                    // Bag and ride only open their pickers for m_rid; no command is sent from
                    // here.
                    GameUIManager.mInstance.OpenUI<UIBattleSelectItemScreen>(new UIBattleSelectItemScreenParameter(m_rid));
                    break;
                case EBattleCmdType.Defense:
                    selectFuncToggle = m_Ctrl.defenseToggle;
                    OnClickRoleDefense();
                    break;
                case EBattleCmdType.ChangeRide:
                    selectFuncToggle = m_Ctrl.changeRideToggle;
                    GameUIManager.mInstance.OpenUI<UIBattleSelectRideScreen>(new UIBattleSelectRideScreenParameter(m_rid));
                    break;
                case EBattleCmdType.Escape:
                    selectFuncToggle = m_Ctrl.escapeToggle;
                    OnClickRoleEscape();
                    break;
            }
        }
        else
        {
            // The cancel handler also hides every target arrow and, for Skill, closes the skill
            // picker.
            EventManager.OnCancelSelectBattleCmd.BroadcastMessage(cmdType);
        }
    }

    /// <summary>
    /// 取消当前选中的指令按钮
    /// </summary>
    private void ResetCmdButton()
    {
        // Only unticks; selectFuncToggle keeps its reference. Before any choice has been made it
        // does nothing.
        if (selectFuncToggle != null)
        { selectFuncToggle.isOn = false; }
    }
    /// <summary>
    /// Only the sequence message for the logged-in role counts. It withdraws the fixed set of guide
    /// ids, the same list UIBattleHomeScreen.OnClose sends.
    /// </summary>
    public void BattleSeqResponse(MessageRouteArg arg)
    {
        if (arg == null || arg.rid != Role.curLoginRid)
            return;

        //指引
        EventManager.OnUndoUIGuide.BroadcastMessage(new List<int>
        {
            4014,
            4015,
            4020,
            4021,
            4028,
            4041
        });
    }

    /// <summary>
    /// Replays the role's last command at the start of a command phase; canPet is ignored. The
    /// stored values are read from LocalStore under m_rid, so m_rid must be set before
    /// BattleCmdBegin is broadcast.
    /// </summary>
    private void BattleCmdBegin(bool canRole, bool canPet)
    {
        if (canRole)
        {
            string cmdS = LocalStore.GetStringValue(LocalName.LastRoleCmdArg, m_rid);
            string cmdExS = LocalStore.GetStringValue(LocalName.LastRoleCmdArgEx, m_rid);
            string cmds = LocalStore.GetStringValue(LocalName.LastRoleCmd, m_rid);
            BattleCmd cmd = BattleCmd.NONE;
            if (!string.IsNullOrEmpty(cmds))
            {
                // The stored command is an integer string cast to BattleCmd. A non-numeric value
                // makes Convert.ToInt64 throw.
                cmd = (BattleCmd)Convert.ToInt64(cmds);
            }
            // No stored command, or defense, escape, equip or call, gets no preselection, and the
            // panel just clears its tick. Any value not covered by these branches leaves the
            // toggles as they are.
            if (string.IsNullOrEmpty(cmds) || cmd == BattleCmd.DEFENSE || cmd == BattleCmd.ESCAPE || cmd == BattleCmd.EQUIP || cmd == BattleCmd.CALL)
            {
                ResetCmdButton();
            }
            else if (cmd == BattleCmd.ATTACK)
            {
                m_Ctrl.atkToggle.isOn = true;
                OnClickRoleAttack(); // 默认打开窗口
            }
            else if (cmd == BattleCmd.MAGIC)
            {
                m_Ctrl.skillToggle.isOn = true;
                // The stored last-argument string is read as the skill id.
                SkillDefine skilldef = Common.m_Configs.GetSkillByID(Common.tonum64(cmdS));
                long battleNo = BattleLogic.Instance.GetBattleNoByRid(m_rid, RoleType.ROLE);
                // The last skill is preselected only if its config exists, its target field is not
                // 202, and the skill is still present for this battle number. Otherwise the picker
                // opens with nothing preselected.
                if (skilldef != null && skilldef.target != 202 && BattleLogic.Instance.checkBattleSkillExsit((int)battleNo, skilldef.ID))
                {
                    OnClickRoleSkill(true);
                }
                else
                {
                    OnClickRoleSkill();
                }
            }
        }
    }

    /// <summary>
    /// 点击功能
    /// </summary>
    public void OnClickFunc(PointerEventData pointerEventData)
    {
        // Pointer-driven twin of OnClickFuncToggle, with the same close, cancel, select and
        // dispatch order. The difference is that selectFuncToggle is taken from the clicked object
        // rather than from a fixed control field.
        GameUIManager.mInstance.CloseUI<UIBattleCmdSelectPromptScreen>();
        // The pointer's selected object, or one of its parents, must carry a FuncToggle.
        FuncToggle toggle = pointerEventData.selectedObject.GetComponentInParent<FuncToggle>();
        if (toggle.isOn == true)
        {
            if (selectFuncToggle != null && selectFuncToggle.cmdType != toggle.cmdType)
            {
                EventManager.OnCancelSelectBattleCmd.BroadcastMessage(selectFuncToggle.cmdType);
                Debug.Log("OnCancelSelectBattleCmd.BroadcastMessage 333");
            }

            EventManager.OnSelectBattleCmd.BroadcastMessage(toggle.cmdType);
            selectFuncToggle = toggle;
            switch (toggle.cmdType)
            {
                case EBattleCmdType.Attack:
                    OnClickRoleAttack();
                    break;
                case EBattleCmdType.Skill:
                    OnClickRoleSkill();
                    break;
                case EBattleCmdType.Capture:
                    OnClickRoleCapture();
                    break;
                case EBattleCmdType.Bag:
                    GameUIManager.mInstance.OpenUI<UIBattleSelectItemScreen>(new UIBattleSelectItemScreenParameter(m_rid));
                    break;
                case EBattleCmdType.Defense:
                    OnClickRoleDefense();
                    break;
                case EBattleCmdType.ChangeRide:
                    GameUIManager.mInstance.OpenUI<UIBattleSelectRideScreen>(new UIBattleSelectRideScreenParameter(m_rid));
                    break;
                case EBattleCmdType.Escape:
                    OnClickRoleEscape();
                    break;
            }
        }
        else
        {
            EventManager.OnCancelSelectBattleCmd.BroadcastMessage(toggle.cmdType);
            Debug.Log("OnCancelSelectBattleCmd.BroadcastMessage 4444");
        }
    }

    public void OnClickRoleCapture()
    {
        // Capture is refused once the role holds 5 or more pets: the toggle is unticked and a tip
        // is shown. Otherwise the capture targets are highlighted and the prompt is opened; no
        // command is sent here.
        if (MultiDataMgr<Role>.GetEx(m_rid).petInfos.Count >= 5)
        {
            m_Ctrl.captureToggle.isOn = false;
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(10000371));
        }
        else
        {
            BattleHandler.Instance.ShowBattleCmdTip(BattleCmd.CAPTURE, RoleType.ROLE, m_rid);
            GameUIManager.mInstance.OpenUI<UIBattleCmdSelectPromptScreen>(new UIBattleCmdSelectPromptScreenParam(RoleType.ROLE, EBattleCmdType.Capture, _rid: m_rid));
        }

    }

    private void OnClickRoleDefense()
    {
        // Defense needs no target, so the command goes straight out for m_rid with a zero target
        // and empty extra arguments.
        BattleHandler.Instance.SendBattleCmdImpl(RoleType.ROLE, BattleCmd.DEFENSE, 0, "", false, "", false, "", m_rid);
    }

    private void OnClickRoleSkill(bool selectLastSkill = false)
    {
        // The role's battle number must be a key of BattleScene.m_roleInfos. Its skills and skill
        // limits are handed to the picker along with selectLastSkill.
        long battleNo = BattleLogic.Instance.GetBattleNoByRid(m_rid, RoleType.ROLE);
        List<SkillInfo> skillInfos = BattleScene.Instance.m_roleInfos[battleNo].roleAttr.skills;
        List<SkillLimitInfoEx> skillLimitInfos = BattleScene.Instance.m_roleInfos[battleNo].roleAttr.skillLimitInfo;
        GameUIManager.mInstance.OpenUI<UIBattleSelectSkillScreen>(new UIBattleSelectSkillScreenParam(RoleType.ROLE, skillInfos, skillLimitInfos, selectLastSkill, m_rid));
    }

    /// <summary>
    /// Reached from cancel broadcasts in this class, from the prompt's close button and from a
    /// declined escape. It unticks the matching toggle, then hides the target arrow on every battle
    /// role object; only a Skill cancel also closes the skill picker.
    /// </summary>
    private void OnCancelSelectBattleCmd(EBattleCmdType type)
    {
        switch (type)
        {
            case EBattleCmdType.Attack:
                m_Ctrl.atkToggle.isOn = false;
                break;
            case EBattleCmdType.Skill:
                m_Ctrl.skillToggle.isOn = false;
                break;
            case EBattleCmdType.Capture:
                m_Ctrl.captureToggle.isOn = false;
                break;
            case EBattleCmdType.Bag:
                m_Ctrl.bagToggle.isOn = false;
                break;
            case EBattleCmdType.Defense:
                m_Ctrl.defenseToggle.isOn = false;
                break;
            case EBattleCmdType.ChangeRide:
                m_Ctrl.changeRideToggle.isOn = false;
                break;
            case EBattleCmdType.Escape:
                m_Ctrl.escapeToggle.isOn = false;
                break;
        }
        foreach (var v in BattleScene.Instance.m_battleRoleGo.Values)
        {
            // Every object in m_battleRoleGo must carry a RoleBattleEvent.
            RoleBattleEvent rbe = v.GetComponent<RoleBattleEvent>();
            rbe.HideTargetEffect();
        }
        if (type == EBattleCmdType.Skill)
        {
            GameUIManager.mInstance.CloseUI<UIBattleSelectSkillScreen>();
        }
    }

    public void OnClickRoleAttack()
    {
        // Attack only highlights targets and opens the prompt. Picking the target and sending the
        // command happen outside this method.
        BattleHandler.Instance.ShowBattleCmdTip(BattleCmd.ATTACK, RoleType.ROLE, m_rid);
        GameUIManager.mInstance.OpenUI<UIBattleCmdSelectPromptScreen>(new UIBattleCmdSelectPromptScreenParam(RoleType.ROLE, EBattleCmdType.Attack, _rid: m_rid));
        return;
    }

    /// <summary>
    /// Nothing happens without a BattleScene. Escape is refused on maps whose team-count config
    /// sets noExcape. In a battle of type 3 the player must confirm, and declining cancels the
    /// command so the toggle unticks; any other battle type sends the escape at once.
    /// </summary>
    public void OnClickRoleEscape()
    {
        BattleScene scene = BattleScene.Instance;
        if (scene != null)
        {
            //4v4是不能逃跑的
            TeamCountLimitDefine teamCountLimitDefine = Common.m_Configs.GetTeamCountLimitByID((int)MultiDataMgr<Role>.GetEx(m_rid).roleAttr.map);
            // The config is looked up by the role's current map id, and a map with no config
            // allows escape.
            if (teamCountLimitDefine != null && teamCountLimitDefine.noExcape)
            {
                m_Ctrl.escapeToggle.isOn = false;
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(31615));
            }
            else
            {
                if (scene.battleType == 3)
                {
                    GameUIManager.mInstance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(70734),
                    (result =>
                    {
                        if (result == EResult.Yes)
                        {
                            BattleHandler.Instance.SendBattleCmdImpl(RoleType.ROLE, BattleCmd.ESCAPE, 0, "", false, "", false, "", m_rid);
                        }
                        else
                        {
                            EventManager.OnCancelSelectBattleCmd.BroadcastMessage(EBattleCmdType.Escape);
                            Debug.Log("OnCancelSelectBattleCmd.BroadcastMessage 6666");
                        }
                    })));

                }
                else
                {
                    BattleHandler.Instance.SendBattleCmdImpl(RoleType.ROLE, BattleCmd.ESCAPE, 0, "", false, "", false, "", m_rid);
                }
            }
        }
    }

    #region override

    /// <summary>
    /// Each time the panel is shown, the previous tick is cleared, so a new command phase starts
    /// with nothing selected.
    /// </summary>
    public override void Show()
    {
        base.Show();

        ResetCmdButton();

    }
    public override void Hide()
    {
        base.Hide();
    }

    #endregion
}
