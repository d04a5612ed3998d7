/*
 * Edits a role's pet battle settings. One dropdown sets battleSetting.firstPetCmd through
 * SendFastBattlePetSettingChange, and the other sets the pet's automatic command (petAutoCmdType)
 * through SendSwitchRoleMange. A toggle sets the first-pet flag, and two buttons set the target
 * rules. The dropdowns stay empty until a Role_SwitchRoleGetInfo reply for the current role
 * arrives. OnSwitchRoleGetInfo then stores roleSwitchInfo, raises the two first flags and calls
 * ShowDepot and ShowDepotYiBan. Each rebuilds its dropdown, restores the saved choice and ends by
 * calling OnClickDropDownItem directly, and the flags mark that call as an initial sync rather
 * than a user pick. The command code sent comes from list position under the legacy rule and from
 * skill id and level under newPetSkillRule.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIModifierRightAtcAtcChongWuScreen : SubScreenBase
{
    private UIModifierRightAtcAtcChongWuCtrl m_Ctrl;
    private Role role;

    /// <summary>
    /// Per-role data from the last matching Role_SwitchRoleGetInfo reply; it supplies petIndex,
    /// petSkills and the pet's current auto command, and is null until such a reply arrives.
    /// </summary>
    private SprotoType.RoleSwitchInfo roleSwitchInfo;

    /// <summary>
    /// Entries behind the first dropdown in display order; the dropdown index is used directly as
    /// an index into this list.
    /// </summary>
    private List<SprotoType.SkillInfo> skillList = new List<SprotoType.SkillInfo>();
    /// <summary>
    /// Selected index of the first dropdown, kept in step with the widget by ShowDepot and
    /// OnClickDropDownItem.
    /// </summary>
    private int dropDownPetShouci = 0;
    /// <summary>
    /// Dropdown screen bound to m_Ctrl.dropDownShouci; each rebuild destroys it and creates a new
    /// one.
    /// </summary>
    private CommonNewDropDownScreen dropDownScreenPetShouCi;

    /// <summary>
    /// Counterpart of skillList for the second dropdown, filled by ShowDepotYiBan.
    /// </summary>
    private List<SprotoType.SkillInfo> skillListYiban = new List<SprotoType.SkillInfo>();
    private int dropDownPetYiBan = 0;
    private CommonNewDropDownScreen dropDownScreenPetYiBan;

    /// <summary>
    /// Local copy of battleSetting.firstPetCmdFlg shown by m_Ctrl.imgShouci; the toggle flips it,
    /// and a role change or a settings reply reloads it from the role.
    /// </summary>
    private bool btnShouci = false;
    /// <summary>
    /// Raised by OnSwitchRoleGetInfo just before the rebuilds and cleared by the next
    /// OnClickDropDownItem call for the matching dropdown, so that call counts as an initial sync
    /// and not as a user choice.
    /// </summary>
    private bool firstShouci = false;
    private bool firstYiBan = false;

    public UIModifierRightAtcAtcChongWuScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        // m_Ctrl has to be set before InitEvent, because the button listeners attached there read
        // its widgets.
        m_Ctrl = ctrl as UIModifierRightAtcAtcChongWuCtrl;
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        // Role switches and the SwitchRoleGetInfo reply drive the rebuild, while dropdown clicks
        // and FastBattleSettingChange replies update the selection and toggle; OnDestroy removes
        // all four.
        EventManager.OnWaiGuaRole.AddEventListener(OnWaiGuaRole);
        EventManager.RegSprotoEvent<SprotoType.Role_SwitchRoleGetInfo.response>(OnSwitchRoleGetInfo);
        EventManager.OnClickDropDownItem.AddEventListener(OnClickDropDownItem);
        EventManager.RegSprotoEvent<SprotoType.WaiGua_FastBattleSettingChange.response>(OnFastBattleSettingChange);



        // The toggle flips the local flag and image at once, then sends the new flag with the
        // command for the current first-dropdown entry; when it turns off, it sends code 0 with no
        // skill.
        m_Ctrl.btnShouci.onClick.AddListener(() =>
        {
            // With an empty list (before any rebuild, or after a placeholder rebuild) the click
            // does nothing, which also keeps skillList[dropDownPetShouci] in range.
            if (skillList.Count > 0)
            {
                btnShouci = !btnShouci;
                m_Ctrl.imgShouci.SetActiveEx(btnShouci);
                if (btnShouci)
                {
                    var skill = skillList[dropDownPetShouci];
                    // Under newPetSkillRule the list holds the pet's real skills, so the skill
                    // decides the code: 8000 at level 1 gives code 1, 9000 at level 1 gives code
                    // 2, and any other skill gives code 3 with id and level as strings.
                    if (Common.m_Configs.GetConfig().newPetSkillRule)
                    {
                        if (skill.skillId == 8000 && skill.skillLevel == 1)
                        {
                            ClientSendProtocolMsg.SendFastBattlePetSettingChange(btnShouci, 1, roleId: role.roleAttr.rid);
                        }
                        else if (skill.skillId == 9000 && skill.skillLevel == 1)
                        {
                            ClientSendProtocolMsg.SendFastBattlePetSettingChange(btnShouci, 2, roleId: role.roleAttr.rid);
                        }
                        else
                        {
                            ClientSendProtocolMsg.SendFastBattlePetSettingChange(btnShouci, 3, skill.skillId.ToString(), skill.skillLevel.ToString(), roleId: role.roleAttr.rid);
                        }
                    }
                    else
                    {
                        // Under the legacy rule ShowDepot puts entries for 8000 and 9000 at
                        // positions 0 and 1, so position alone picks the code.
                        if (dropDownPetShouci == 0)
                        {
                            ClientSendProtocolMsg.SendFastBattlePetSettingChange(btnShouci, 1, roleId: role.roleAttr.rid);
                        }
                        else if (dropDownPetShouci == 1)
                        {
                            ClientSendProtocolMsg.SendFastBattlePetSettingChange(btnShouci, 2, roleId: role.roleAttr.rid);
                        }
                        else if (dropDownPetShouci >= 2)
                        {
                            ClientSendProtocolMsg.SendFastBattlePetSettingChange(btnShouci, 3, skill.skillId.ToString(), skill.skillLevel.ToString(), roleId: role.roleAttr.rid);
                        }
                    }
                }
                else
                {
                    // Turning the toggle off sends code 0 and no skill arguments, whatever entry
                    // is selected.
                    ClientSendProtocolMsg.SendFastBattlePetSettingChange(btnShouci, 0, roleId: role.roleAttr.rid);
                }
            }
        });

        // Opens the target picker preset to the saved firstPetCmdArgTargetRule, or SELF_ROLE when
        // the role has no battle setting; the callback sends only the chosen rule, with null and 0
        // for the flag and command.
        m_Ctrl.shouciDuixiang.onClick.AddListener(() =>
        {
            CmdArgTargetRule cmdArgRule = CmdArgTargetRule.SELF_ROLE;
            if (role.roleAttr.battleSetting != null)
            {
                cmdArgRule = (CmdArgTargetRule)role.roleAttr.battleSetting.firstPetCmdArgTargetRule;
            }
            SingletonMono<GameUIManager>.Instance.OpenUI<UIModifierduixiangScreen>(
                new UIModifierduixiangScreenParameter(LanguageUtil.GetLanguageMsgByID(40000000007), cmdArgRule, _cmdArg =>
                {
                    // The enum is cast to int and widened to long to match the protocol argument.
                    long cmdArgTargetRule = (int)_cmdArg;
                    long rid = role.roleAttr.rid;
                    ClientSendProtocolMsg.SendFastBattlePetSettingChange(null, 0, null, null, cmdArgTargetRule, rid);
                }));
            
        });
        // This button may be unassigned on the controller, so its listener is attached only when
        // it exists.
        if (m_Ctrl.YiBanDuixiang!=null)
        {
            // Same picker flow, but for petCmdArgTargetRule, and the choice goes out through the
            // role settings message instead of the pet one.
            m_Ctrl.YiBanDuixiang.onClick.AddListener(() =>
            {
                CmdArgTargetRule cmdArgRule = CmdArgTargetRule.SELF_ROLE;
                if (role.roleAttr.battleSetting != null)
                {
                    cmdArgRule = (CmdArgTargetRule)role.roleAttr.battleSetting.petCmdArgTargetRule;
                }
                SingletonMono<GameUIManager>.Instance.OpenUI<UIModifierduixiangScreen>(
                    new UIModifierduixiangScreenParameter(LanguageUtil.GetLanguageMsgByID(40000000008), cmdArgRule, _cmdArg =>
                    {
                        long cmdArgTargetRule = (int)_cmdArg;
                        long rid = role.roleAttr.rid;
                        ClientSendProtocolMsg.SendFastBattleRoleSettingChange(rid: rid, petCmdArgTargetRule: cmdArgTargetRule);
                    }));
            });
        }
        
    }

    /// <summary>
    /// Takes the role from the parent UIModifierScreen and shows its saved first-pet flag; the
    /// dropdowns are not built here because they need roleSwitchInfo from the server.
    /// </summary>
    private void InitScreen()
    {
        var parentScreen = ctrl.parentScreen as UIModifierScreen;
        role = parentScreen.role;
        if (role != null)
        {
            if (role.roleAttr.battleSetting != null)
            {
                btnShouci = role.roleAttr.battleSetting.firstPetCmdFlg;
                m_Ctrl.imgShouci.SetActiveEx(btnShouci);
            }
            else
            {
                m_Ctrl.imgShouci.SetActiveEx(false);
            }
        }
    }


    /// <summary>
    /// Rebuilds the first dropdown from roleSwitchInfo and selects the entry that matches
    /// battleSetting.firstPetCmd. There are three cases. With no pet (petIndex not above 0), or a
    /// pet without skills under newPetSkillRule, it shows one text entry (language id 33214). Under
    /// newPetSkillRule with skills, it lists the pet's skills by skillPos. Under the legacy rule,
    /// it lists two fixed entries followed by the pet's skills. It must run after roleSwitchInfo is
    /// set.
    /// </summary>
    private void ShowDepot()
    {
        // Without a role there is no battleSetting to restore from and no rid to send, so the
        // existing dropdown is left unchanged.
        if (role == null)
        {
            return;
        }

        int index = 0;

        // Cleared first so the placeholder branches leave an empty list, which makes the toggle
        // and OnClickDropDownItem skip sending.
        skillList.Clear();
        if (roleSwitchInfo.petIndex > 0)
        {
            if (Common.m_Configs.GetConfig().newPetSkillRule)
            {
                if (roleSwitchInfo != null && roleSwitchInfo.petSkills != null && roleSwitchInfo.petSkills.Count > 0)
                {
                    skillList.AddRange(roleSwitchInfo.petSkills);
                    // Sorting by skillPos keeps the dropdown order independent of the order in
                    // which the server listed the skills.
                    skillList.Sort((SprotoType.SkillInfo x, SprotoType.SkillInfo y) =>
                    {
                        return x.skillPos.CompareTo(y.skillPos);
                    });

                    List<string> listStr = new List<string>();

                    if (role.roleAttr.battleSetting != null)
                    {
                        // Codes 1 and 2 store no skill id, so the matching entry is found by
                        // searching for 8000 or 9000 at level 1; if neither is present the index
                        // stays 0.
                        if (role.roleAttr.battleSetting.firstPetCmd == 1)
                        {
                            for (int i = 0; i < skillList.Count; i++)
                            {
                                if (skillList[i].skillId == 8000 && skillList[i].skillLevel == 1)
                                {
                                    index = i;
                                    break;
                                }
                            }
                        }

                        if (role.roleAttr.battleSetting.firstPetCmd == 2)
                        {
                            for (int i = 0; i < skillList.Count; i++)
                            {
                                if (skillList[i].skillId == 9000 && skillList[i].skillLevel == 1)
                                {
                                    index = i;
                                    break;
                                }
                            }
                        }
                    }

                    if (skillList != null && skillList.Count > 0)
                    {
                        for (int i = 0; i < skillList.Count; i++)
                        {
                            var skill = Common.m_Configs.GetSkillByID(skillList[i].skillId);
                            listStr.Add(SingletonTemplate<DataManager>.Instance.GetSkillName(skill.ID, skillList[i].skillLevel));
                            // Code 3 stores id and level as strings, so both are compared as
                            // strings; the loop does not break, so if several entries match, the
                            // last one wins.
                            if (role.roleAttr.battleSetting != null && role.roleAttr.battleSetting.firstPetCmd == 3)
                            {
                                if (skillList[i].skillId.ToString() == role.roleAttr.battleSetting.firstPetCmdArg)
                                {
                                    if (skillList[i].skillLevel.ToString() == role.roleAttr.battleSetting.firstPetCmdArgEx)
                                    {
                                        index = i;
                                    }
                                }
                            }
                        }
                        // The restored index is stored before the param is built so the new widget
                        // opens on it.
                        dropDownPetShouci = index;
                        var param = new CommonNewDropDownScreenParam(listStr, dropDownPetShouci, true, XiaLaType.ChangDu1, "dropDownPetShouci");
                        // The old dropdown screen is destroyed before a new one is bound to the
                        // same widget.
                        if (dropDownScreenPetShouCi != null)
                        {
                            dropDownScreenPetShouCi.Destroy();
                        }
                        dropDownScreenPetShouCi = new CommonNewDropDownScreen(m_Ctrl.dropDownShouci, param);
                        dropDownScreenPetShouCi.Init();
                        // Called directly instead of through the event; with firstShouci raised,
                        // this call sends a setting only when the role has no battleSetting yet.
                        OnClickDropDownItem("", index, false, "dropDownPetShouci");
                    }

                }
                else
                {
                    // A pet with no skills under newPetSkillRule gets one text entry at index 0,
                    // and skillList stays empty.
                    List<string> listStr = new List<string>();
                    listStr.Add(LanguageUtil.GetLanguageMsgByID(33214));
                    dropDownPetShouci = index;
                    var param = new CommonNewDropDownScreenParam(listStr, dropDownPetShouci, true, XiaLaType.ChangDu1, "dropDownPetShouci");
                    if (dropDownScreenPetShouCi != null)
                    {
                        dropDownScreenPetShouCi.Destroy();
                    }
                    dropDownScreenPetShouCi = new CommonNewDropDownScreen(m_Ctrl.dropDownShouci, param);
                    dropDownScreenPetShouCi.Init();
                    OnClickDropDownItem("", index, false, "dropDownPetShouci");
                }
            }
            else
            {
                // Legacy rule: two fixed entries go first, so position 0 is 8000 at level 1,
                // position 1 is 9000 at level 1, and the pet's own skills start at position 2.
                SprotoType.SkillInfo skill = new SprotoType.SkillInfo();
                skill.skillId = 8000;
                skill.skillLevel = 1;

                skillList.Add(skill);

                SprotoType.SkillInfo skill1 = new SprotoType.SkillInfo();
                skill1.skillId = 9000;
                skill1.skillLevel = 1;

                skillList.Add(skill1);

                if (roleSwitchInfo != null && roleSwitchInfo.petSkills != null)
                {
                    skillList.AddRange(roleSwitchInfo.petSkills);
                }

                List<string> listStr = new List<string>();

                if (role.roleAttr.battleSetting != null)
                {
                    if (role.roleAttr.battleSetting.firstPetCmd == 1)
                    {
                        // These fixed positions follow from the two entries added above.
                        index = 0;
                    }

                    if (role.roleAttr.battleSetting.firstPetCmd == 2)
                    {
                        index = 1;
                    }
                }

                if (skillList != null && skillList.Count > 0)
                {
                    for (int i = 0; i < skillList.Count; i++)
                    {
                        var skill2 = Common.m_Configs.GetSkillByID(skillList[i].skillId);
                        listStr.Add(SingletonTemplate<DataManager>.Instance.GetSkillName(skill2.ID, skillList[i].skillLevel));
                        // Example: pet skills (5001, 2) and (5002, 1) give [8000/1, 9000/1,
                        // 5001/2, 5002/1]; with firstPetCmd 3, firstPetCmdArg "5002" and
                        // firstPetCmdArgEx "1", the loop ends with index 3.
                        if (role.roleAttr.battleSetting != null && role.roleAttr.battleSetting.firstPetCmd == 3)
                        {
                            if (skillList[i].skillId.ToString() == role.roleAttr.battleSetting.firstPetCmdArg)
                            {
                                if (skillList[i].skillLevel.ToString() == role.roleAttr.battleSetting.firstPetCmdArgEx)
                                {
                                    index = i;
                                }
                            }
                        }
                    }
                    dropDownPetShouci = index;
                    var param = new CommonNewDropDownScreenParam(listStr, dropDownPetShouci, true, XiaLaType.ChangDu1, "dropDownPetShouci");
                    if (dropDownScreenPetShouCi != null)
                    {
                        dropDownScreenPetShouCi.Destroy();
                    }
                    dropDownScreenPetShouCi = new CommonNewDropDownScreen(m_Ctrl.dropDownShouci, param);
                    dropDownScreenPetShouCi.Init();
                    OnClickDropDownItem("", index, false, "dropDownPetShouci");
                }
            }
        }
        else
        {
            // No active pet: the dropdown shows only the text entry, at index 0.
            List<string> listStr = new List<string>();
            listStr.Add(LanguageUtil.GetLanguageMsgByID(33214));
            dropDownPetShouci = index;
            var param = new CommonNewDropDownScreenParam(listStr, dropDownPetShouci, true, XiaLaType.ChangDu1, "dropDownPetShouci");
            if (dropDownScreenPetShouCi != null)
            {
                dropDownScreenPetShouCi.Destroy();
            }
            dropDownScreenPetShouCi = new CommonNewDropDownScreen(m_Ctrl.dropDownShouci, param);
            dropDownScreenPetShouCi.Init();
            OnClickDropDownItem("", index, false, "dropDownPetShouci");
        }
    }

    /// <summary>
    /// Rebuilds the second dropdown in the same three cases as ShowDepot. It restores the selection
    /// from roleSwitchInfo.petAutoCmdType and its arguments, not from the role's battleSetting, so
    /// the restored choice comes only from the server reply.
    /// </summary>
    private void ShowDepotYiBan()
    {
        if (role == null)
        {
            return;
        }

        int index = 0;

        skillListYiban.Clear();
        if (roleSwitchInfo.petIndex > 0)
        {
            if (Common.m_Configs.GetConfig().newPetSkillRule)
            {
                if (roleSwitchInfo != null && roleSwitchInfo.petSkills != null && roleSwitchInfo.petSkills.Count > 0)
                {
                    skillListYiban.AddRange(roleSwitchInfo.petSkills);
                    skillListYiban.Sort((SprotoType.SkillInfo x, SprotoType.SkillInfo y) =>
                    {
                        return x.skillPos.CompareTo(y.skillPos);
                    });

                    List<string> listStr = new List<string>();


                    Data.SkillBattleDefine skillBattle = null;

                    // BattleCmd.ATTACK is restored to the 8000 level 1 entry and BattleCmd.DEFENSE
                    // to 9000 level 1, matching what OnClickDropDownItem sends for those entries.
                    if (roleSwitchInfo.petAutoCmdType == (int)BattleCmd.ATTACK)
                    {
                        for (int i = 0; i < skillListYiban.Count; i++)
                        {
                            if (skillListYiban[i].skillId == 8000 && skillListYiban[i].skillLevel == 1)
                            {
                                index = i;
                                break;
                            }
                        }
                    }

                    if (roleSwitchInfo.petAutoCmdType == (int)BattleCmd.DEFENSE)
                    {
                        for (int i = 0; i < skillList.Count; i++)
                        {
                            if (skillListYiban[i].skillId == 9000 && skillListYiban[i].skillLevel == 1)
                            {
                                index = i;
                                break;
                            }
                        }
                    }

                    if (roleSwitchInfo.petAutoCmdType == (int)BattleCmd.MAGIC)
                    {
                        // For BattleCmd.MAGIC the saved id and level are combined as id * 1000 +
                        // level to look up a skill battle entry; for example, id 5002 and level 3
                        // give 5002003. The list is searched below only when that lookup returns
                        // an entry.
                        skillBattle = Common.m_Configs.GetSkillBattleByID(Convert.ToInt64(roleSwitchInfo.petAutoCmdArg) * 1000 + Convert.ToInt64(roleSwitchInfo.petAutoCmdArgEx));
                    }

                    if (skillListYiban != null && skillListYiban.Count > 0)
                    {
                        for (int i = 0; i < skillListYiban.Count; i++)
                        {
                            var skill = Common.m_Configs.GetSkillByID(skillListYiban[i].skillId);
                            listStr.Add(SingletonTemplate<DataManager>.Instance.GetSkillName(skill.ID, skillListYiban[i].skillLevel));
                            if (skillBattle != null)
                            {
                                if (roleSwitchInfo.petAutoCmdType == (int)BattleCmd.MAGIC)
                                {
                                    // Here id and level are converted with Convert.ToInt64 and
                                    // compared as numbers, unlike ShowDepot, which compares
                                    // strings; there is no break, so the last match wins.
                                    if (Convert.ToInt64(roleSwitchInfo.petAutoCmdArg) == skillListYiban[i].skillId)
                                    {
                                        if (Convert.ToInt64(roleSwitchInfo.petAutoCmdArgEx) == skillListYiban[i].skillLevel)
                                        {
                                            index = i;
                                        }
                                    }
                                }
                            }
                        }


                    }
                    dropDownPetYiBan = index;

                    var param = new CommonNewDropDownScreenParam(listStr, dropDownPetYiBan, true, XiaLaType.ChangDu1, "dropDownPetYiBan");
                    if (dropDownScreenPetYiBan != null)
                    {
                        dropDownScreenPetYiBan.Destroy();
                    }
                    dropDownScreenPetYiBan = new CommonNewDropDownScreen(m_Ctrl.dropDownYiBan, param);
                    dropDownScreenPetYiBan.Init();
                    // With firstYiBan raised, this call only records the index and sends nothing.
                    OnClickDropDownItem("", index, false, "dropDownPetYiBan");
                }

                else
                {
                    List<string> listStr = new List<string>();
                    listStr.Add(LanguageUtil.GetLanguageMsgByID(33214));
                    var param = new CommonNewDropDownScreenParam(listStr, dropDownPetYiBan, true, XiaLaType.ChangDu1, "dropDownPetYiBan");
                    if (dropDownScreenPetYiBan != null)
                    {
                        dropDownScreenPetYiBan.Destroy();
                    }
                    dropDownScreenPetYiBan = new CommonNewDropDownScreen(m_Ctrl.dropDownYiBan, param);
                    dropDownScreenPetYiBan.Init();
                    OnClickDropDownItem("", index, false, "dropDownPetYiBan");
                }
            }
            else
            {
                // Legacy rule: the same two fixed entries as in ShowDepot come first, so ATTACK
                // maps to position 0 and DEFENSE to position 1.
                SprotoType.SkillInfo skill = new SprotoType.SkillInfo();
                skill.skillId = 8000;
                skill.skillLevel = 1;

                skillListYiban.Add(skill);

                SprotoType.SkillInfo skill1 = new SprotoType.SkillInfo();
                skill1.skillId = 9000;
                skill1.skillLevel = 1;

                skillListYiban.Add(skill1);

                if (roleSwitchInfo != null && roleSwitchInfo.petSkills != null)
                {
                    skillListYiban.AddRange(roleSwitchInfo.petSkills);
                }

                List<string> listStr = new List<string>();


                if (roleSwitchInfo.petAutoCmdType == (int)BattleCmd.ATTACK)
                {
                    index = 0;
                }

                if (roleSwitchInfo.petAutoCmdType == (int)BattleCmd.DEFENSE)
                {
                    index = 1;
                }
                Data.SkillBattleDefine skillBattle = null;

                if (roleSwitchInfo.petAutoCmdType == (int)BattleCmd.MAGIC)
                {
                    // Same id * 1000 + level lookup as in the newPetSkillRule branch; a match is
                    // accepted only when it returns an entry.
                    skillBattle = Common.m_Configs.GetSkillBattleByID(Convert.ToInt64(roleSwitchInfo.petAutoCmdArg) * 1000 + Convert.ToInt64(roleSwitchInfo.petAutoCmdArgEx));
                }

                if (skillListYiban != null && skillListYiban.Count > 0)
                {
                    for (int i = 0; i < skillListYiban.Count; i++)
                    {
                        var skill2 = Common.m_Configs.GetSkillByID(skillListYiban[i].skillId);
                        listStr.Add(SingletonTemplate<DataManager>.Instance.GetSkillName(skill2.ID, skillListYiban[i].skillLevel));
                        if (skillBattle != null)
                        {
                            if (roleSwitchInfo.petAutoCmdType == (int)BattleCmd.MAGIC)
                            {
                                if (Convert.ToInt64(roleSwitchInfo.petAutoCmdArg) == skillListYiban[i].skillId)
                                {
                                    if (Convert.ToInt64(roleSwitchInfo.petAutoCmdArgEx) == skillListYiban[i].skillLevel)
                                    {
                                        index = i;
                                    }
                                }
                            }
                        }
                    }


                }
                dropDownPetYiBan = index;

                var param = new CommonNewDropDownScreenParam(listStr, dropDownPetYiBan, true, XiaLaType.ChangDu1, "dropDownPetYiBan");
                if (dropDownScreenPetYiBan != null)
                {
                    dropDownScreenPetYiBan.Destroy();
                }
                dropDownScreenPetYiBan = new CommonNewDropDownScreen(m_Ctrl.dropDownYiBan, param);
                dropDownScreenPetYiBan.Init();
                // As above, this closing call only records the restored index.
                OnClickDropDownItem("", index, false, "dropDownPetYiBan");
            }

        }
        else
        {
            // No active pet: one text entry; skillListYiban stays empty, so the closing call sends
            // nothing.
            List<string> listStr = new List<string>();
            listStr.Add(LanguageUtil.GetLanguageMsgByID(33214));
            var param = new CommonNewDropDownScreenParam(listStr, dropDownPetYiBan, true, XiaLaType.ChangDu1, "dropDownPetYiBan");
            if (dropDownScreenPetYiBan != null)
            {
                dropDownScreenPetYiBan.Destroy();
            }
            dropDownScreenPetYiBan = new CommonNewDropDownScreen(m_Ctrl.dropDownYiBan, param);
            dropDownScreenPetYiBan.Init();
            OnClickDropDownItem("", index, false, "dropDownPetYiBan");
        }
    }

    /// <summary>
    /// Shared handler for both dropdowns, reached from the OnClickDropDownItem event and directly
    /// from the rebuilds. sign picks the dropdown and must equal the string given in
    /// CommonNewDropDownScreenParam, while content and isLock are not read. It stores the index,
    /// then sends the setting for that entry unless the call is the initial sync after a rebuild.
    /// </summary>
    private void OnClickDropDownItem(string content, int index, bool isLock, string sign)
    {
        if (sign == "dropDownPetShouci")
        {
            dropDownPetShouci = index;
            // Guards the list lookup; with an empty placeholder list nothing is sent, but the
            // first flag is still cleared below.
            if (skillList.Count > dropDownPetShouci)
            {
                var skill = skillList[dropDownPetShouci];
                // Initial sync: a setting goes out only when the role has no battleSetting. In
                // that case the rebuild restored nothing, so the default entry at index 0 is what
                // gets stored.
                if (firstShouci)
                {
                    if (role.roleAttr.battleSetting == null)
                    {
                        if (Common.m_Configs.GetConfig().newPetSkillRule)
                        {
                            if (skill.skillId == 8000 && skill.skillLevel == 1)
                            {
                                long roleId = role.roleAttr.rid;
                                // These calls pass null for the flag argument, unlike the toggle
                                // button, which passes btnShouci.
                                ClientSendProtocolMsg.SendFastBattlePetSettingChange(null, 1, null, null, roleId: roleId);
                            }
                            else if (skill.skillId == 9000 && skill.skillLevel == 1)
                            {
                                long roleId = role.roleAttr.rid;
                                ClientSendProtocolMsg.SendFastBattlePetSettingChange(null, 2, null, null, roleId: roleId);
                            }
                            else
                            {
                                var skillID = skill.skillId.ToString();
                                var skillLevel = skill.skillLevel.ToString();
                                long roleId = role.roleAttr.rid;
                                ClientSendProtocolMsg.SendFastBattlePetSettingChange(null, 3, skillID, skillLevel, roleId: roleId);
                            }
                        }
                        else
                        {
                            if (index == 0)
                            {

                                long roleId = role.roleAttr.rid;
                                ClientSendProtocolMsg.SendFastBattlePetSettingChange(null, 1, null, null, roleId: roleId);
                            }
                            else if (index == 1)
                            {
                                long roleId = role.roleAttr.rid;
                                ClientSendProtocolMsg.SendFastBattlePetSettingChange(null, 2, null, null, roleId: roleId);
                            }
                            else if (index >= 2)
                            {
                                var skillID = skill.skillId.ToString();
                                var skillLevel = skill.skillLevel.ToString();
                                long roleId = role.roleAttr.rid;
                                ClientSendProtocolMsg.SendFastBattlePetSettingChange(null, 3, skillID, skillLevel, roleId: roleId);
                            }
                        }
                    }
                }
                else
                {


                    // User pick: the same mapping as the toggle button, by skill under
                    // newPetSkillRule and by position under the legacy rule.
                    if (Common.m_Configs.GetConfig().newPetSkillRule)
                    {
                        if (skill.skillId == 8000 && skill.skillLevel == 1)
                        {
                            long roleId = role.roleAttr.rid;
                            ClientSendProtocolMsg.SendFastBattlePetSettingChange(null, 1, null, null, roleId: roleId);
                        }
                        else if (skill.skillId == 9000 && skill.skillLevel == 1)
                        {
                            long roleId = role.roleAttr.rid;
                            ClientSendProtocolMsg.SendFastBattlePetSettingChange(null, 2, null, null, roleId: roleId);
                        }
                        else
                        {
                            var skillID = skill.skillId.ToString();
                            var skillLevel = skill.skillLevel.ToString();
                            long roleId = role.roleAttr.rid;
                            ClientSendProtocolMsg.SendFastBattlePetSettingChange(null, 3, skillID, skillLevel, roleId: roleId);
                        }
                    }
                    else
                    {
                        if (index == 0)
                        {

                            long roleId = role.roleAttr.rid;
                            ClientSendProtocolMsg.SendFastBattlePetSettingChange(null, 1, null, null, roleId: roleId);
                        }
                        else if (index == 1)
                        {
                            long roleId = role.roleAttr.rid;
                            ClientSendProtocolMsg.SendFastBattlePetSettingChange(null, 2, null, null, roleId: roleId);
                        }
                        else if (index >= 2)
                        {
                            var skillID = skill.skillId.ToString();
                            var skillLevel = skill.skillLevel.ToString();
                            long roleId = role.roleAttr.rid;
                            ClientSendProtocolMsg.SendFastBattlePetSettingChange(null, 3, skillID, skillLevel, roleId: roleId);
                        }
                    }
                }
            }
            // Cleared whether or not anything was sent, so later picks on this dropdown take the
            // sending branch until the next rebuild.
            firstShouci = false;
        }
        if (sign == "dropDownPetYiBan")
        {
            dropDownPetYiBan = index;
            if (skillListYiban.Count > dropDownPetYiBan)
            {
                var skill = skillListYiban[dropDownPetYiBan];
                // Unlike the first dropdown, the initial sync here sends nothing in any case; only
                // user picks change the pet's auto command.
                if (!firstYiBan)
                {
                    if (Common.m_Configs.GetConfig().newPetSkillRule)
                    {
                        if (skill.skillId == 8000 && skill.skillLevel == 1)
                        {
                            // ChangePet with changeCmdType ATTACK or DEFENSE carries no skill;
                            // MAGIC also carries the skill id and level as numbers.
                            ClientSendProtocolMsg.SendSwitchRoleMange(role.roleAttr.rid, ClientSendProtocolMsg.ERoleAction.ChangePet, changeCmdType: (int)BattleCmd.ATTACK);
                        }
                        else if (skill.skillId == 9000 && skill.skillLevel == 1)
                        {
                            ClientSendProtocolMsg.SendSwitchRoleMange(role.roleAttr.rid, ClientSendProtocolMsg.ERoleAction.ChangePet, changeCmdType: (int)BattleCmd.DEFENSE);
                        }
                        else
                        {
                            ClientSendProtocolMsg.SendSwitchRoleMange(role.roleAttr.rid, ClientSendProtocolMsg.ERoleAction.ChangePet, skill.skillId, skill.skillLevel, changeCmdType: (int)BattleCmd.MAGIC);
                        }
                    }
                    else
                    {
                        // Legacy rule: positions 0 and 1 are the two fixed entries, and 2 and
                        // above are the pet's skills.
                        if (index == 0)
                        {
                            ClientSendProtocolMsg.SendSwitchRoleMange(role.roleAttr.rid, ClientSendProtocolMsg.ERoleAction.ChangePet, changeCmdType: (int)BattleCmd.ATTACK);
                        }
                        else if (index == 1)
                        {
                            ClientSendProtocolMsg.SendSwitchRoleMange(role.roleAttr.rid, ClientSendProtocolMsg.ERoleAction.ChangePet, changeCmdType: (int)BattleCmd.DEFENSE);
                        }
                        else if (index >= 2)
                        {
                            ClientSendProtocolMsg.SendSwitchRoleMange(role.roleAttr.rid, ClientSendProtocolMsg.ERoleAction.ChangePet, skill.skillId, skill.skillLevel, changeCmdType: (int)BattleCmd.MAGIC);
                        }
                    }
                }
            }
            firstYiBan = false;
        }
    }

    /// <summary>
    /// Runs when the parent switches to another role; it replaces the role and refreshes the toggle
    /// image. The dropdowns are rebuilt later, when the SwitchRoleGetInfo reply that
    /// UIModifierRightAtcAtcScreen requests for the new role arrives.
    /// </summary>
    private void OnWaiGuaRole(Role _role)
    {
        role = _role;
        if (role.roleAttr.battleSetting != null)
        {
            btnShouci = role.roleAttr.battleSetting.firstPetCmdFlg;
            m_Ctrl.imgShouci.SetActiveEx(btnShouci);
        }
        else
        {
            m_Ctrl.imgShouci.SetActiveEx(false);
        }
    }

    private void OnSwitchRoleGetInfo(SprotoType.Role_SwitchRoleGetInfo.response response)
    {
        // Replies that do not contain the current role's rid are ignored, as are replies that come
        // before a role is known.
        if (role != null && response.cmdInfo.ContainsKey(role.roleAttr.rid))
        {
            // The flags go up before the rebuilds because each rebuild ends with an
            // OnClickDropDownItem call that reads and clears its flag.
            firstShouci = true;
            firstYiBan = true;
            roleSwitchInfo = response.cmdInfo[role.roleAttr.rid];

            ShowDepot();
            ShowDepotYiBan();
        }
    }

    /// <summary>
    /// The flag is reloaded from role.roleAttr.battleSetting, not from the response, replacing
    /// whatever the toggle set locally.
    /// </summary>
    private void OnFastBattleSettingChange(SprotoType.WaiGua_FastBattleSettingChange.response response)
    {
        if (role != null)
        {
            if (role.roleAttr.battleSetting != null)
            {
                btnShouci = role.roleAttr.battleSetting.firstPetCmdFlg;
                m_Ctrl.imgShouci.SetActiveEx(btnShouci);
            }
            else
            {
                m_Ctrl.imgShouci.SetActiveEx(false);
            }
        }
    }

    protected override void OnDestroy()
    {
        // Removes the four event subscriptions made in InitEvent.
        base.OnDestroy();

        EventManager.OnWaiGuaRole.RemoveListener(OnWaiGuaRole);
        EventManager.UnRegSprotoEvent<SprotoType.Role_SwitchRoleGetInfo.response>(OnSwitchRoleGetInfo);
        EventManager.OnClickDropDownItem.RemoveListener(OnClickDropDownItem);
        EventManager.UnRegSprotoEvent<SprotoType.WaiGua_FastBattleSettingChange.response>(OnFastBattleSettingChange);
    }

}
