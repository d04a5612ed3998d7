/*
 * Lets the player set automatic MP restoration in battle for the role, its pet and through items.
 * The screen has three on/off toggles, three thresholds clamped to 0–1000, and two skill
 * dropdowns. Values are loaded from the role's battleSetting when the screen opens, when
 * OnWaiGuaRole supplies a role, and when the server answers an MP-setting change. User edits go
 * straight to the server through ClientSendProtocolMsg with the role's rid. The dropdowns are
 * built only after a Role_SwitchRoleGetInfo response carries skills for the current rid, and the
 * toggles need a month card. The global event handlers registered in InitEvent are removed in
 * OnDestroy.
 */
using SprotoType;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// 快捷设置――补魔
/// </summary>
public class UIModifierRightAtcAtcBuMoScreen : SubScreenBase
{
    /// <summary>
    /// Cast from the base ctrl in OnInit, so it is null until then; it holds every button, input
    /// field and dropdown anchor used below.
    /// </summary>
    UIModifierRightAtcAtcBuMoCtrl m_Ctrl;

    /// <summary>
    /// Role and pet skills from the latest Role_SwitchRoleGetInfo response whose cmdInfo contains
    /// the role's rid; while null, ShowDepot and ShowDepotCW leave both skill lists empty.
    /// </summary>
    RoleSwitchInfo roleSwitchInfo = null;

    /// <summary>
    /// Index of the selected entry in skillList, or of the placeholder entry when the list is
    /// empty.
    /// </summary>
    int dropDownBuMoRenWu = 0;
    CommonNewDropDownScreen dropDownScreenBuMoRenWu;
    /// <summary>
    /// Set by OnSwitchRoleGetInfo just before the dropdowns are rebuilt. The automatic selection
    /// during the rebuild then sends the skill only if no role skill is stored yet. It is cleared
    /// after that selection, so later picks always send.
    /// </summary>
    bool firstRW = false;
    /// <summary>
    /// Holds only skills that SkillLogic reports can heal MP at their level; refilled by ShowDepot.
    /// </summary>
    List<SkillInfo> skillList = new List<SkillInfo>();      //人物技能列表

    int dropDownBuMoCongWu = 0;
    CommonNewDropDownScreen dropDownScreenBuMoCongWu;
    /// <summary>
    /// Pet counterpart of firstRW, consumed by the first pet-dropdown selection after a rebuild.
    /// </summary>
    bool firstCW = false;
    List<SkillInfo> skillListCW = new List<SkillInfo>();      //宠物技能列表

    /// <summary>
    /// Role whose settings are shown and whose rid goes in every request; taken from the parent
    /// UIModifierScreen and replaced by OnWaiGuaRole.
    /// </summary>
    Role role;

    /// <summary>
    /// Mirrors battleSetting.mpRoleCmdFlg; flipped locally on click and overwritten from
    /// battleSetting when the change response arrives.
    /// </summary>
    bool btnRenWu = false;
    /// <summary>
    /// Role-skill threshold, kept within 0–1000 by the text-edit handler; the calculator is also
    /// opened with 1000 as its bound.
    /// </summary>
    long txtRWRenWu = 0;

    bool btnCongWu = false;
    long txtCWRenWu = 0;

    /// <summary>
    /// Item threshold paired with btnWuPing, loaded from MpRoleItemPer.
    /// </summary>
    long txtWPRenWu = 0;
    bool btnWuPing = false;


    public UIModifierRightAtcAtcBuMoScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    {
    }

    /// <summary>
    /// The order is needed: m_Ctrl must be cast before InitEvent attaches listeners to its
    /// controls, and InitScreen then fills those controls from the role.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIModifierRightAtcAtcBuMoCtrl;

        InitEvent();

        InitScreen();
    }

    private void InitEvent()
    {
        EventManager.OnWaiGuaRole.AddEventListener(OnWaiGuaRole);

        // The role and pet skill lists come only from this response, so the dropdowns stay unbuilt
        // until it arrives.
        EventManager.RegSprotoEvent<Role_SwitchRoleGetInfo.response>(OnSwitchRoleGetInfo);
        EventManager.OnClickDropDownItem.AddEventListener(OnClickDropDownItem);
        // Answer to any MP-setting change; its handler reloads from battleSetting and does not
        // read the response body.
        EventManager.RegSprotoEvent<WaiGua_FastBattleSettingMpSkillChange.response>(OnFastBattleSettingMpSkillChange);

        //人物补魔
        m_Ctrl.btnRenWu.onClick.AddListener(delegate ()
        {   
            // Ignored until skillList holds at least one MP-healing skill, which can only happen
            // after ShowDepot has run.
            if (skillList.Count > 0)
            {
                // Without a month card the flag is left unchanged and nothing is sent; the confirm
                // box opens the payment screen on OK.
                if (!Singleton<RoleLogic>.Instance.isHaveMonthCard())
                {
                    string msgWord = LanguageUtil.GetLanguageMsgByID(80111);
                    SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(msgWord, (result) =>
                    {
                        if (result == EResult.OK)
                        {
                            SingletonMono<GameUIManager>.Instance.OpenUI<UINewStonePayScreen>();
                        }
                    }), true);
                    return;
                }

                btnRenWu = !btnRenWu;
                m_Ctrl.imgRenWu.SetActiveEx(btnRenWu);
                // Each send fills only its own field: flag calls pass "" and -1, threshold calls
                // pass null and "", and skill calls pass null and -1.
                ClientSendProtocolMsg.SendFastBattleSettingRoleMpChange(btnRenWu, "", "", -1, role.roleAttr.rid);
            }
        });
        //宠物补魔
        m_Ctrl.btnCongWu.onClick.AddListener(delegate ()
        {
            // Same gate and month-card check as the role toggle, tested against the pet skill list
            // and sent as the pet setting.
            if (skillListCW.Count > 0)
            {
                if (!Singleton<RoleLogic>.Instance.isHaveMonthCard())
                {
                    string msgWord = LanguageUtil.GetLanguageMsgByID(80114);
                    SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(msgWord, (result) =>
                    {
                        if (result == EResult.OK)
                        {
                            SingletonMono<GameUIManager>.Instance.OpenUI<UINewStonePayScreen>();
                        }
                    }), true);
                    return;
                }

                btnCongWu = !btnCongWu;
                m_Ctrl.imgCongWu.SetActiveEx(btnCongWu);
                ClientSendProtocolMsg.SendFastBattleSettingPetMpChange(btnCongWu, "", "", -1, role.roleAttr.rid);
            }
        });
        //物品补魔
        m_Ctrl.btnWuPing.onClick.AddListener(delegate ()
        {
            // The item toggle has no skill-list precondition, only the month-card gate.
            if (!Singleton<RoleLogic>.Instance.isHaveMonthCard())
            {
                string msgWord = LanguageUtil.GetLanguageMsgByID(80115);
                SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(msgWord, (result) =>
                {
                    if (result == EResult.OK)
                    {
                        SingletonMono<GameUIManager>.Instance.OpenUI<UINewStonePayScreen>();
                    }
                }), true);
                return;
            }

            btnWuPing = !btnWuPing;
            m_Ctrl.imgWuPing.SetActiveEx(btnWuPing);

            // The item call takes no skill arguments, only the flag, threshold and rid.
            ClientSendProtocolMsg.SendFastBattleSettingMpChange(btnWuPing, -1, role.roleAttr.rid);
        });

        //人物补魔
        m_Ctrl.btnRWRenWuZhengJia.onClick.AddListener(delegate ()
        {
            // The calculator opens with a bound of 1000 and the current value. Its callback stores
            // the result, redraws the field and sends the new threshold.
            SingletonMono<GameUIManager>.Instance.OpenUI<UIJiSuanQiScreen>(new UIJiSuanQiScreenParameter(1000, txtRWRenWu, m_Ctrl.transRW, delegate (long _num)
            {
                txtRWRenWu = _num;
                ShowRWRenWu();

                ClientSendProtocolMsg.SendFastBattleSettingRoleMpChange(null, "", "", txtRWRenWu, role.roleAttr.rid);
            }), true);
        });
        // Unparsable text falls back to the current value, then the value is clamped to 0–1000.
        // For example "1500" becomes 1000, "-3" becomes 0 and "abc" keeps the old value. The field
        // is redrawn and the value sent even when it did not change.
        m_Ctrl.txtRWRenWu.onEndEdit.AddListener(delegate (string str)
        {
            long txtJiner;
            if (!long.TryParse(str, out txtJiner))
            {
                txtJiner = txtRWRenWu;
            }
            if (txtJiner < 0)
            {
                txtRWRenWu = 0;
            }
            else if (txtJiner > 1000)
            {
                txtRWRenWu = 1000;
            }
            else
            {
                txtRWRenWu = txtJiner;
            }
            
            ShowRWRenWu();
            ClientSendProtocolMsg.SendFastBattleSettingRoleMpChange(null, "", "",  txtRWRenWu, role.roleAttr.rid);
        });
        //宠物补魔
        m_Ctrl.btnCWRenWuZhengJia.onClick.AddListener(delegate ()
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIJiSuanQiScreen>(new UIJiSuanQiScreenParameter(1000, txtCWRenWu, m_Ctrl.transCW, delegate (long _num)
            {
                txtCWRenWu = _num;
                ShowCWRenWu();

                ClientSendProtocolMsg.SendFastBattleSettingPetMpChange(null, "", "", txtCWRenWu, role.roleAttr.rid);
            }), true);
        });
        // Same parse, fallback and 0–1000 clamp as the role threshold field.
        m_Ctrl.txtCWRenWu.onEndEdit.AddListener(delegate (string str)
        {
            long txtJiner;
            if (!long.TryParse(str, out txtJiner))
            {
                txtJiner = txtCWRenWu;
            }
            if (txtJiner < 0)
            {
                txtCWRenWu = 0;
            }
            else if (txtJiner > 1000)
            {
                txtCWRenWu = 1000;
            }
            else
            {
                txtCWRenWu = txtJiner;
            }
            
            ShowCWRenWu();
            ClientSendProtocolMsg.SendFastBattleSettingPetMpChange(null, "", "", txtCWRenWu, role.roleAttr.rid);
        });
        //物品补魔
        m_Ctrl.btnWPRenWuZhengJia.onClick.AddListener(delegate ()
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIJiSuanQiScreen>(new UIJiSuanQiScreenParameter(1000, txtWPRenWu, m_Ctrl.transWP, delegate (long _num)
            {
                txtWPRenWu = _num;
                ShowWPRenWu();

                ClientSendProtocolMsg.SendFastBattleSettingMpChange(null, txtWPRenWu, role.roleAttr.rid);
            }), true);
        });
        // Same parse, fallback and 0–1000 clamp, applied to the item threshold.
        m_Ctrl.txtWPRenWu.onEndEdit.AddListener(delegate (string str)
        {
            long txtJiner;
            if (!long.TryParse(str, out txtJiner))
            {
                txtJiner = txtWPRenWu;
            }
            if (txtJiner < 0)
            {
                txtWPRenWu = 0;
            }
            else if (txtJiner > 1000)
            {
                txtWPRenWu = 1000;
            }
            else
            {
                txtWPRenWu = txtJiner;
            }
           
            ShowWPRenWu();
            ClientSendProtocolMsg.SendFastBattleSettingMpChange(null, txtWPRenWu, role.roleAttr.rid);
        });
    }

    private void InitScreen()
    {
        // The role comes from the parent UIModifierScreen; with a null role nothing below runs and
        // the toggle images keep their current state.
        UIModifierScreen parentScreen = ctrl.parentScreen as UIModifierScreen;

        role = parentScreen.role;

        if (role != null)
        {
            // Without a battleSetting the three toggles are shown off and the thresholds keep
            // their zero defaults.
            if(role.roleAttr.battleSetting != null)
            {
                btnWuPing = role.roleAttr.battleSetting.MpRoleItemFlg;
                m_Ctrl.imgWuPing.SetActiveEx(btnWuPing);

                btnRenWu = role.roleAttr.battleSetting.mpRoleCmdFlg;
                m_Ctrl.imgRenWu.SetActiveEx(btnRenWu);

                btnCongWu = role.roleAttr.battleSetting.mpPetCmdFlg;
                m_Ctrl.imgCongWu.SetActiveEx(btnCongWu);

                txtRWRenWu = role.roleAttr.battleSetting.mpRoleMpRolePer;
                txtCWRenWu = role.roleAttr.battleSetting.mpPetMpRolePer;
                txtWPRenWu = role.roleAttr.battleSetting.MpRoleItemPer;
            }
            else
            {
                m_Ctrl.imgWuPing.SetActiveEx(false);
                m_Ctrl.imgRenWu.SetActiveEx(false);
                m_Ctrl.imgCongWu.SetActiveEx(false);
            }
            
            ShowWPRenWu();
            ShowRWRenWu();
            ShowCWRenWu();
        }
    }

    private void ShowRWRenWu()
    {
        m_Ctrl.txtRWRenWu.text = txtRWRenWu.ToString();
    }

    private void ShowCWRenWu()
    {
        m_Ctrl.txtCWRenWu.text = txtCWRenWu.ToString();
    }

    private void ShowWPRenWu()
    {
        m_Ctrl.txtWPRenWu.text = txtWPRenWu.ToString();
    }

    /// <summary>
    /// Rebuilds the role skill dropdown from roleSwitchInfo. It keeps only MP-healing skills and
    /// names each by id and level through DataManager. It preselects the entry matching the stored
    /// skill, else index 0, and then applies that selection as a click.
    /// </summary>
    private void ShowDepot()
    {
        if (role == null)
        {
            return;
        }
        int dropDownIndex = 0;

        skillList.Clear();
        if (roleSwitchInfo != null && roleSwitchInfo.roleSkills != null)
        {
            foreach (var info in roleSwitchInfo.roleSkills)
            {
                if (SkillLogic.SkillCanHealMp(info.skillId, info.skillLevel))
                {
                    skillList.Add(info);
                }
            }
        }
        List<string> optionNames = new List<string>();
        if (skillList != null && skillList.Count > 0)
        {
            for (int i = 0; i < skillList.Count; i++)
            {
                Data.SkillDefine define = Common.m_Configs.GetSkillByID(skillList[i].skillId);
                optionNames.Add(SingletonTemplate<DataManager>.Instance.GetSkillName(define.ID, skillList[i].skillLevel));
                if (role.roleAttr.battleSetting != null)
                {
                    // Id and level are compared as strings with the stored mpRoleCmdArg and
                    // mpRoleCmdArgEx; if several entries match, the last one wins.
                    if (skillList[i].skillId.ToString() == role.roleAttr.battleSetting.mpRoleCmdArg)
                    {
                        if (skillList[i].skillLevel.ToString() == role.roleAttr.battleSetting.mpRoleCmdArgEx)
                        {
                            dropDownIndex = i;
                        }
                    }
                }
            }
        }
        else
        {
            // With no usable skill a single placeholder option is listed while skillList stays
            // empty, so the bounds check in OnClickDropDownItem skips sending for it.
            optionNames.Add(LanguageUtil.GetLanguageMsgByID(40000000009));
        }

        dropDownBuMoRenWu = dropDownIndex;

        CommonNewDropDownScreenParam param = new CommonNewDropDownScreenParam(optionNames, dropDownBuMoRenWu, true, XiaLaType.ChangDu1, "dropDownBuMoRenWu");
        // The previous dropdown is destroyed first, so each response replaces it instead of adding
        // another on the same anchor.
        if (dropDownScreenBuMoRenWu != null)
        {
            dropDownScreenBuMoRenWu.Destroy();
        }
        dropDownScreenBuMoRenWu = new CommonNewDropDownScreen(m_Ctrl.dropDownRenWu, param);
        dropDownScreenBuMoRenWu.Init();

        // The preselected index goes through the click handler, so the server receives it unless
        // firstRW suppresses the send.
        OnClickDropDownItem("", dropDownIndex, false, "dropDownBuMoRenWu");
    }

    /// <summary>
    /// Pet counterpart of ShowDepot, using petSkills, skillListCW and the stored mpPetCmdArg and
    /// mpPetCmdArgEx.
    /// </summary>
    private void ShowDepotCW()
    {
        if (role == null)
        {
            return;
        }
        int dropDownIndex = 0;

        skillListCW.Clear();
        if (roleSwitchInfo != null && roleSwitchInfo.petSkills != null)
        {
            foreach (var info in roleSwitchInfo.petSkills)
            {
                if (SkillLogic.SkillCanHealMp(info.skillId, info.skillLevel))
                {
                    skillListCW.Add(info);
                }
            }
        }
        List<string> optionNames = new List<string>();
        if (skillListCW != null && skillListCW.Count > 0)
        {
            for (int i = 0; i < skillListCW.Count; i++)
            {
                Data.SkillDefine define = Common.m_Configs.GetSkillByID(skillListCW[i].skillId);
                optionNames.Add(SingletonTemplate<DataManager>.Instance.GetSkillName(define.ID, skillListCW[i].skillLevel));
                if (role.roleAttr.battleSetting != null)
                {
                    if (skillListCW[i].skillId.ToString() == role.roleAttr.battleSetting.mpPetCmdArg)
                    {
                        if (skillListCW[i].skillLevel.ToString() == role.roleAttr.battleSetting.mpPetCmdArgEx)
                        {
                            dropDownIndex = i;
                        }
                    }
                }
            }
        }
        else
        {
            optionNames.Add(LanguageUtil.GetLanguageMsgByID(40000000009));
        }

        dropDownBuMoCongWu = dropDownIndex;

        CommonNewDropDownScreenParam param = new CommonNewDropDownScreenParam(optionNames, dropDownBuMoCongWu, true, XiaLaType.ChangDu1, "dropDownBuMoCongWu");
        if (dropDownScreenBuMoCongWu != null)
        {
            dropDownScreenBuMoCongWu.Destroy();
        }
        dropDownScreenBuMoCongWu = new CommonNewDropDownScreen(m_Ctrl.dropDownCongWu, param);
        dropDownScreenBuMoCongWu.Init();

        OnClickDropDownItem("", dropDownIndex, false, "dropDownBuMoCongWu");
    }

    /// <summary>
    /// Serves both the global dropdown event and the calls from ShowDepot and ShowDepotCW; sign
    /// chooses the dropdown and any other sign is ignored. For example, after a switch-info
    /// response with an empty mpRoleCmdArg, entry 0 is sent. If mpRoleCmdArg is already set,
    /// nothing is sent, and a later user pick always sends.
    /// </summary>
    private void OnClickDropDownItem(string content, int index, bool isLock, string sign)
    {
        if (sign == "dropDownBuMoRenWu")
        {
            dropDownBuMoRenWu = index;

            // An index past the end of skillList, such as the placeholder, only records the index
            // and sends nothing.
            if (skillList.Count > index)
            {
                SkillInfo info = skillList[index];
                if (firstRW)
                {
                    // On the first selection after a rebuild the skill is sent only when no role
                    // skill is stored yet.
                    if(role.roleAttr.battleSetting == null || string.IsNullOrEmpty(role.roleAttr.battleSetting.mpRoleCmdArg))
                    {
                        ClientSendProtocolMsg.SendFastBattleSettingRoleMpChange(null, info.skillId.ToString(), info.skillLevel.ToString()
                            , -1, role.roleAttr.rid);
                    }
                }
                else
                {
                    ClientSendProtocolMsg.SendFastBattleSettingRoleMpChange(null, info.skillId.ToString(), info.skillLevel.ToString(), -1, role.roleAttr.rid);
                }
            }
            // Cleared whether or not a skill was sent, so only the first selection after a rebuild
            // is filtered.
            firstRW = false;
        }

        if (sign == "dropDownBuMoCongWu")
        {
            dropDownBuMoCongWu = index;
            if (skillListCW.Count > index)
            {
                SkillInfo info = skillListCW[index];
                if (firstCW)
                {
                    if (role.roleAttr.battleSetting == null || string.IsNullOrEmpty(role.roleAttr.battleSetting.mpPetCmdArg))
                    {
                        ClientSendProtocolMsg.SendFastBattleSettingPetMpChange(null, info.skillId.ToString(), info.skillLevel.ToString()
                            , -1, role.roleAttr.rid);
                    }
                }
                else
                {
                    ClientSendProtocolMsg.SendFastBattleSettingPetMpChange(null, info.skillId.ToString(), info.skillLevel.ToString(), -1, role.roleAttr.rid);
                }
            }
            firstCW = false;
        }
    }

    /// <summary>
    /// Responses that do not contain the current rid are ignored. Both first flags are set before
    /// the rebuild so its automatic selections send only where no skill is saved.
    /// </summary>
    void OnSwitchRoleGetInfo(Role_SwitchRoleGetInfo.response response)
    {
        if (role != null)
        {
            if (response.cmdInfo.ContainsKey(role.roleAttr.rid))
            {
                firstRW = true;
                firstCW = true;
                roleSwitchInfo = response.cmdInfo[role.roleAttr.rid];
                ShowDepot();
                ShowDepotCW();
            }
        }
    }

    /// <summary>
    /// The response content is not read; toggles and thresholds are reloaded from
    /// role.roleAttr.battleSetting, and shown off when the role or its battleSetting is null.
    /// </summary>
    void OnFastBattleSettingMpSkillChange(WaiGua_FastBattleSettingMpSkillChange.response response)
    {
        if (role != null && role.roleAttr.battleSetting != null)
        {
            btnWuPing = role.roleAttr.battleSetting.MpRoleItemFlg;
            m_Ctrl.imgWuPing.SetActiveEx(btnWuPing);

            btnRenWu = role.roleAttr.battleSetting.mpRoleCmdFlg;
            m_Ctrl.imgRenWu.SetActiveEx(btnRenWu);

            btnCongWu = role.roleAttr.battleSetting.mpPetCmdFlg;
            m_Ctrl.imgCongWu.SetActiveEx(btnCongWu);

            txtRWRenWu = role.roleAttr.battleSetting.mpRoleMpRolePer;

            txtCWRenWu = role.roleAttr.battleSetting.mpPetMpRolePer;

            txtWPRenWu = role.roleAttr.battleSetting.MpRoleItemPer;
        }
        else
        {
            m_Ctrl.imgWuPing.SetActiveEx(false);
            m_Ctrl.imgRenWu.SetActiveEx(false);
            m_Ctrl.imgCongWu.SetActiveEx(false);
        }

        ShowWPRenWu();
        ShowRWRenWu();
        ShowCWRenWu();
    }

    #region 外挂修改 
    /// <summary>
    /// Switches to the given role and reloads toggles and thresholds. The dropdowns and
    /// roleSwitchInfo are left as they were until a switch-info response arrives for the new rid.
    /// </summary>
    private void OnWaiGuaRole(Role _role)
    {
        role = _role;

        if (role.roleAttr.battleSetting != null)
        {
            btnWuPing = role.roleAttr.battleSetting.MpRoleItemFlg;
            m_Ctrl.imgWuPing.SetActiveEx(btnWuPing);

            btnRenWu = role.roleAttr.battleSetting.mpRoleCmdFlg;
            m_Ctrl.imgRenWu.SetActiveEx(btnRenWu);

            btnCongWu = role.roleAttr.battleSetting.mpPetCmdFlg;
            m_Ctrl.imgCongWu.SetActiveEx(btnCongWu);

            txtRWRenWu = role.roleAttr.battleSetting.mpRoleMpRolePer;
            txtCWRenWu = role.roleAttr.battleSetting.mpPetMpRolePer;
            txtWPRenWu = role.roleAttr.battleSetting.MpRoleItemPer;
        }
        else
        {
            m_Ctrl.imgWuPing.SetActiveEx(false);
            m_Ctrl.imgRenWu.SetActiveEx(false);
            m_Ctrl.imgCongWu.SetActiveEx(false);
        }

        ShowWPRenWu();
        ShowRWRenWu();
        ShowCWRenWu();
    }
    #endregion

    /// <summary>
    /// Unregisters the four global event handlers added in InitEvent.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnWaiGuaRole.RemoveListener(OnWaiGuaRole);
        EventManager.UnRegSprotoEvent<Role_SwitchRoleGetInfo.response>(OnSwitchRoleGetInfo);
        EventManager.OnClickDropDownItem.RemoveListener(OnClickDropDownItem);
        EventManager.UnRegSprotoEvent<WaiGua_FastBattleSettingMpSkillChange.response>(OnFastBattleSettingMpSkillChange);
    }
}
