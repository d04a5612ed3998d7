/*
 * Drives a panel with two command dropdowns for a role. The first is a first-action command saved
 * in fast-battle settings; the second comes from roleSwitchInfo.autoCmd and is sent through
 * SendSwitchRoleMange. OnInit reads the role from the parent UIModifierScreen, sets the
 * first-action toggle image, and subscribes to four global events that OnDestroy removes. When a
 * Role_SwitchRoleGetInfo response includes the current rid, ShowDepot and ShowDepotYiBan build
 * both lists from three fixed entries plus the role's skills and preselect the stored command.
 * Dropdown indices 0, 1 and 2 stand for ATTACK, DEFENSE and ESCAPE, and later indices stand for a
 * skill; the send paths rely on this mapping.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;
using SprotoType;

public class UIModifierRightAtcAtcRenWuScreen : SubScreenBase
{

    UIModifierRightAtcAtcRenWuCtrl m_Ctrl;


    //********************************************************
    private Role role;//当前场景显示角色 

    //战斗中保存的角色信息
    RoleSwitchInfo roleSwitchInfo;



     

    ////自动技能
    int dropDownShouci = 0;//选择技能

    /// <summary>
    /// Rebuilt by each ShowDepot call; the old instance is destroyed first.
    /// </summary>
    CommonNewDropDownScreen dropDownScreenShouCi;



    /// <summary>
    /// Selected index in the second dropdown; it indexes skillListYiban. The dropdown screen below
    /// is rebuilt the same way by ShowDepotYiBan.
    /// </summary>
    int dropDownYiBan = 0;//选择技能

    CommonNewDropDownScreen dropDownScreenYiBan;

    /// <summary>
    /// Mirrors battleSetting.firstRoleCmdFlg. A click flips it locally before the server confirms.
    /// </summary>
    bool btnShouci;

    //解决角色切换 自动清空
    bool firstshouCi = false;     

    /// <summary>
    /// Set together with firstshouCi (the field above) by each switch-info response. Each flag
    /// marks the next selection in its own dropdown as the automatic one fired during rebuild, and
    /// each is cleared only by that dropdown's selection.
    /// </summary>
    bool firstYiBan = false;






    /// <summary>
    /// Contents of the first-action dropdown: three fixed entries at indices 0-2, then all role
    /// skills unfiltered, in the same order as the dropdown items.
    /// </summary>
    List<SkillInfo> skillList = new List<SkillInfo>();

    /// <summary>
    /// Same layout for the second dropdown, filled by ShowDepotYiBan.
    /// </summary>
    List<SkillInfo> skillListYiban = new List<SkillInfo>();

    public UIModifierRightAtcAtcRenWuScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIModifierRightAtcAtcRenWuCtrl;
        //**************************************************
        InitScreen();
        InitEvent();





    }
    void InitEvent()
    {
        //收到切换武将请求
        EventManager.OnWaiGuaRole.AddEventListener(OnWaiGuaRole);

        //玩家接收从战斗中心获取信息
        EventManager.RegSprotoEvent<Role_SwitchRoleGetInfo.response>(OnSwitchRoleGetInfo);

        //点击技能下拉框
        EventManager.OnClickDropDownItem.AddEventListener(OnClickDropDownItem);

        //玩家接收角色快速战斗设置变更
        EventManager.RegSprotoEvent<WaiGua_FastBattleSettingChange.response>(OnFastBattleSettingChange);





        //技能通用
        m_Ctrl.btnShouci.onClick.AddListener(() =>
        {

            // Turning the flag on sends it together with the command chosen in the first dropdown,
            // so the server gets flag and command in one message.
            btnShouci = !btnShouci;
            m_Ctrl.imgShouci.SetActiveEx(btnShouci);
            if (btnShouci)
            {


                // data is needed only in the MAGIC branch. Indices 0-2 send a bare command with
                // null strings.
                var data = dropDownShouci < skillList.Count ? skillList[dropDownShouci] : null;


                if (dropDownShouci == 0)
                {

                    ClientSendProtocolMsg.SendFastBattleRoleSettingChange(btnShouci, (int)BattleCmd.ATTACK, null, null, -1, role.roleAttr.rid, null, -1, -1);
                }
                else if (dropDownShouci == 1)
                {

                    ClientSendProtocolMsg.SendFastBattleRoleSettingChange(btnShouci, (int)BattleCmd.DEFENSE, null, null, -1, role.roleAttr.rid, null, -1, -1);
                }
                else if (dropDownShouci == 2)
                {

                    ClientSendProtocolMsg.SendFastBattleRoleSettingChange(btnShouci, (int)BattleCmd.ESCAPE, null, null, -1, role.roleAttr.rid, null, -1, -1);
                }


                else
                {
                    // MAGIC sends the skill id and level as strings. For example, skillId 1203 at
                    // level 2 gives "1203" and "2", the form ShowDepot compares with
                    // firstRoleCmdArg and firstRoleCmdArgEx.
                    ClientSendProtocolMsg.SendFastBattleRoleSettingChange(btnShouci, (int)BattleCmd.MAGIC, data.skillId.ToString(), data.skillLevel.ToString(), -1, role.roleAttr.rid, null, -1, -1);

                }


               
            }
            else
            {
                // Turning the flag off sends command 0 with no arguments.
                ClientSendProtocolMsg.SendFastBattleRoleSettingChange(btnShouci, 0, null, null, -1, role.roleAttr.rid, null, -1, -1);
            }


        });

        //打开首次行动选择哪个武将
        m_Ctrl.shouciDuixiang.onClick.AddListener(() =>
        {
            // Preselects the stored first-action target rule, or SELF_ROLE if the role has no
            // battleSetting.
            var cmdArg = CmdArgTargetRule.SELF_ROLE;

            if (role.roleAttr.battleSetting != null)
            {
                cmdArg = (CmdArgTargetRule)role.roleAttr.battleSetting.firstRoleCmdArgTargetRule;
            }



            SingletonMono<GameUIManager>.Instance.OpenUI<UIModifierduixiangScreen>(new UIModifierduixiangScreenParameter(LanguageUtil.GetLanguageMsgByID(40000000005), cmdArg, (_cmdArg) =>
            {

                var _cmdArg1 = (long)_cmdArg;
                var rid = role.roleAttr.rid;

                // The chosen rule goes in the fifth argument, which the second target button
                // leaves at -1. It is sent with a null flag and command 0.
                ClientSendProtocolMsg.SendFastBattleRoleSettingChange(null, 0, null, null, _cmdArg1, rid, null, -1, -1);





            }));

        });


        // The null check lets a prefab without this button work; only this listener is skipped.
        if (m_Ctrl.YiBanDuixiang != null)
        {
            //选择哪个武将
            m_Ctrl.YiBanDuixiang.onClick.AddListener(() =>
            {
                var cmdArg = CmdArgTargetRule.SELF_ROLE;

                if (role.roleAttr.battleSetting != null)
                {
                    // Reads roleCmdArgTargetRule, and the callback sends the choice in the eighth
                    // argument instead of the fifth.
                    cmdArg = (CmdArgTargetRule)role.roleAttr.battleSetting.roleCmdArgTargetRule;
                }


                SingletonMono<GameUIManager>.Instance.OpenUI<UIModifierduixiangScreen>(new UIModifierduixiangScreenParameter(LanguageUtil.GetLanguageMsgByID(40000000006), cmdArg, (_cmdArg) =>
                {

                    var _cmdArg1 = (long)_cmdArg;
                    var rid = role.roleAttr.rid;

                    ClientSendProtocolMsg.SendFastBattleRoleSettingChange(null, 0, null, null, -1, rid, null, _cmdArg1, -1);





                }));

            });

        }



    }
    void InitScreen()
    {
        //初始化人物基本信息
        var _parentScreen = (ctrl.parentScreen as UIModifierScreen);
        // role may be null until OnWaiGuaRole. In that case the image is left unchanged and no
        // dropdown exists yet.
        role = _parentScreen.role;

        //快速战斗人物设置
        if (role != null)
        {
            if (role.roleAttr.battleSetting != null)
            {

                btnShouci = role.roleAttr.battleSetting.firstRoleCmdFlg;
                m_Ctrl.imgShouci.SetActiveEx(btnShouci);

            }
            else
            {
                m_Ctrl.imgShouci.SetActiveEx(false);

            }


        }



    }



    //选择武将
    void OnWaiGuaRole(Role _role)
    {
        // Switching role refreshes only the toggle. Both dropdowns keep the previous role's lists
        // until a switch-info response for the new rid arrives.
        role = _role;


        //快速战斗人物设置
        if (role.roleAttr.battleSetting != null)
        {


            btnShouci = role.roleAttr.battleSetting.firstRoleCmdFlg;
            m_Ctrl.imgShouci.SetActiveEx(btnShouci);






        }
        else
        {
            m_Ctrl.imgShouci.SetActiveEx(false);



        }
    }
    /// <summary>
    /// 数据展示
    /// </summary>
    void ShowDepot()
    {
        // Without a role nothing is rebuilt, and any previous dropdown stays.
        if (role == null)
        {
            return;
        }
        //可以过滤某些技能
        int select = 0;

        skillList.Clear();
        //#普通攻击 1
        //#防御 2
        //#自定义技能 3 spell
        //#常规技能 4 6 8 9 10

        SkillInfo data = new SkillInfo();
        // The fixed entries come first so that indices 0, 1 and 2 line up with the ATTACK, DEFENSE
        // and ESCAPE branches. Inserting anything before them shifts every mapping.
        data.skillId = 8000;
        data.skillLevel = 1;
        skillList.Add(data);

        SkillInfo data1 = new SkillInfo();
        data1.skillId = 9000;
        data1.skillLevel = 1;
        skillList.Add(data1);


        SkillInfo data2 = new SkillInfo();
        data2.skillId = 7000;
        data2.skillLevel = 1;
        skillList.Add(data2);

        // 满足条件的技能
        if (roleSwitchInfo != null && roleSwitchInfo.roleSkills != null)
        {
            // Role skills are appended unfiltered, starting at index 3.
            skillList.AddRange(roleSwitchInfo.roleSkills);
        }





        //获取技能名称
        List<string> tempList = new List<string>();

        //#普通攻击 1
        //#防御 2
        //#自定义技能 3 spell
        //#常规技能 4 6 8 9 10

        if (role.roleAttr.battleSetting != null)
        {
            // firstRoleCmd codes map to indices: 1 to 0, 2 to 1 and 9 to 2. Code 3 is resolved in
            // the loop below, and any other code leaves select at 0.
            if (role.roleAttr.battleSetting.firstRoleCmd == 1)
            {
                select = 0;


            }

            if (role.roleAttr.battleSetting.firstRoleCmd == 2)
            {
                select = 1;


            }

            if (role.roleAttr.battleSetting.firstRoleCmd == 9)
            {
                select = 2;


            }


        }


        if (skillList != null && skillList.Count > 0)
        {
            for (int i = 0; i < skillList.Count; i++)
            {
                // Each entry's display name comes from its config and level, fixed entries
                // included. Every id in the list must therefore have a skill config entry.
                Data.SkillDefine skillDefine = Common.m_Configs.GetSkillByID(skillList[i].skillId);

                tempList.Add(SingletonTemplate<DataManager>.Instance.GetSkillName(skillDefine.ID, skillList[i].skillLevel));

                if (role.roleAttr.battleSetting != null)
                {



                    if (role.roleAttr.battleSetting.firstRoleCmd == 3)
                    {
                        // For code 3, the saved id and level strings are compared with each entry.
                        // For example, "1203" and "2" select the entry with skillId 1203 and level
                        // 2; if several match, the last one wins.
                        if (skillList[i].skillId.ToString() == role.roleAttr.battleSetting.firstRoleCmdArg)
                        {

                            if (skillList[i].skillLevel.ToString() == role.roleAttr.battleSetting.firstRoleCmdArgEx)
                            {
                                select = i;

                            }

                        }
                    }
                }
            }

            // The list always holds at least the three fixed entries, so this block always runs.
            dropDownShouci = select;
            CommonNewDropDownScreenParam param = new CommonNewDropDownScreenParam(tempList, dropDownShouci, true, XiaLaType.ChangDu1, sign: "dropDownShouci");

            if (dropDownScreenShouCi != null)
            {
                dropDownScreenShouCi.Destroy();
            }
            dropDownScreenShouCi = new CommonNewDropDownScreen(m_Ctrl.dropDownShouci, param);
            dropDownScreenShouCi.Init();

            // Direct call with firstshouCi still true, so the handler pushes the preselected
            // command only when the role has no battleSetting.
            OnClickDropDownItem("", select, false, "dropDownShouci");
        }
    }



    /// <summary>
    /// Builds the second dropdown the same way as ShowDepot. It preselects from roleSwitchInfo and
    /// reports user selections with SendSwitchRoleMange.
    /// </summary>
    void ShowDepotYiBan()
    {
        if (role == null)
        {
            return;
        }


        int select = 0;

        skillListYiban.Clear();
        //#普通攻击 1
        //#防御 2
        //#自定义技能 3 spell
        //#常规技能 4 6 8 9 10

        SkillInfo data = new SkillInfo();
        data.skillId = 8000;
        data.skillLevel = 1;
        skillListYiban.Add(data);

        SkillInfo data1 = new SkillInfo();
        data1.skillId = 9000;
        data1.skillLevel = 1;
        skillListYiban.Add(data1);


        SkillInfo data2 = new SkillInfo();
        data2.skillId = 7000;
        data2.skillLevel = 1;
        skillListYiban.Add(data2);

        // 满足条件的技能
        if (roleSwitchInfo != null && roleSwitchInfo.roleSkills != null)
        {

            skillListYiban.AddRange(roleSwitchInfo.roleSkills);
        }





        //获取技能名称
        List<string> tempList = new List<string>();

        // Preselection here comes from the live roleSwitchInfo.autoCmd, not from battleSetting.
        // roleSwitchInfo is set just before the only call to this method, in OnSwitchRoleGetInfo.
        if (roleSwitchInfo.autoCmd == (int)BattleCmd.ATTACK)
        {
            select = 0;
        }
        if (roleSwitchInfo.autoCmd == (int)BattleCmd.DEFENSE)
        {
            select = 1;
        }
        if (roleSwitchInfo.autoCmd == (int)BattleCmd.ESCAPE)
        {
            select = 2;
        }



        Data.SkillBattleDefine skillBattles = null;
        //查询初始选项
        if (roleSwitchInfo.autoCmd == (int)BattleCmd.MAGIC)
        {
            // The config key packs id and level together. For example, autoCmdArg "1203" and
            // autoCmdArgEx "2" give 1203 * 1000 + 2 = 1203002. Convert.ToInt64 throws on
            // non-numeric text.
            skillBattles = Common.m_Configs.GetSkillBattleByID(Convert.ToInt64(roleSwitchInfo.autoCmdArg) * 1000 + Convert.ToInt64(roleSwitchInfo.autoCmdArgEx));

        }



        if (skillListYiban != null && skillListYiban.Count > 0)
        {
            for (int i = 0; i < skillListYiban.Count; i++)
            {
                Data.SkillDefine skillDefine = Common.m_Configs.GetSkillByID(skillListYiban[i].skillId);

                tempList.Add(SingletonTemplate<DataManager>.Instance.GetSkillName(skillDefine.ID, skillListYiban[i].skillLevel));

                // Skills are matched only when that combined config entry exists. Otherwise a
                // MAGIC autoCmd leaves select at 0.
                if (skillBattles != null)
                {
                    if (Convert.ToInt64(roleSwitchInfo.autoCmdArg) == skillListYiban[i].skillId)
                    {

                        if (Convert.ToInt64(roleSwitchInfo.autoCmdArgEx) == skillListYiban[i].skillLevel)
                        {
                            select = i;

                        }

                    }
                }

            }

            dropDownYiBan = select;
            CommonNewDropDownScreenParam param = new CommonNewDropDownScreenParam(tempList, dropDownYiBan, true, XiaLaType.ChangDu1, sign: "dropDownYiBan");
            if (dropDownScreenYiBan != null)
            {
                dropDownScreenYiBan.Destroy();
            }
            dropDownScreenYiBan = new CommonNewDropDownScreen(m_Ctrl.dropDownYiBan, param);
            dropDownScreenYiBan.Init();

            // firstYiBan is still true here, so this call only records the index and sends
            // nothing.
            OnClickDropDownItem("", select, false, "dropDownYiBan");
        }
    }




    //选择技能 技能等级
    void OnClickDropDownItem(string content, int index, bool isLock, string sign)
    {

        // The dropdown event is global and shared. The sign string decides which of this screen's
        // two dropdowns, if any, the call is for.
        if (sign == "dropDownShouci")
        {
            dropDownShouci = index;
            //#普通攻击 1
            //#防御 2
            //#自定义技能 3 spell
            //#常规技能 4 6 8 9 10


            if (firstshouCi)
            {
                // The automatic selection after a rebuild sends only when the role has no
                // battleSetting, which seeds a default. If settings exist, the server's stored
                // command is kept.
                if (role.roleAttr.battleSetting == null)
                {

                    if (index == 0)
                    {
                        var rid = role.roleAttr.rid;
                        ClientSendProtocolMsg.SendFastBattleRoleSettingChange(null, (int)BattleCmd.ATTACK, null, null, -1, rid, null, -1, -1);
                    }
                    else if (index == 1)
                    {
                        var rid = role.roleAttr.rid;
                        ClientSendProtocolMsg.SendFastBattleRoleSettingChange(null, (int)BattleCmd.DEFENSE, null, null, -1, rid, null, -1, -1);
                    }
                    else if (index == 2)
                    {
                        var rid = role.roleAttr.rid;
                        ClientSendProtocolMsg.SendFastBattleRoleSettingChange(null, (int)BattleCmd.ESCAPE, null, null, -1, rid, null, -1, -1);
                    }
                    else
                    {
                        // Uses dropDownShouci, just set from index, so it picks the same skill.
                        var data = skillList[dropDownShouci];
                        var cmdArg1 = data.skillId.ToString();
                        var cmdArgEx = data.skillLevel.ToString();
                        var rid = role.roleAttr.rid;
                        ClientSendProtocolMsg.SendFastBattleRoleSettingChange(null, (int)BattleCmd.MAGIC, cmdArg1, cmdArgEx, -1, rid, null, -1, -1);


                    }
                }
            }
            else
            {
                // A user pick sends the command immediately, whatever the toggle state.
                if (index == 0)
                {
                    var rid = role.roleAttr.rid;
                    ClientSendProtocolMsg.SendFastBattleRoleSettingChange(null, (int)BattleCmd.ATTACK, null, null, -1, rid, null, -1, -1);
                }
                else if (index == 1)
                {
                    var rid = role.roleAttr.rid;
                    ClientSendProtocolMsg.SendFastBattleRoleSettingChange(null, (int)BattleCmd.DEFENSE, null, null, -1, rid, null, -1, -1);
                }
                else if (index == 2)
                {
                    var rid = role.roleAttr.rid;
                    ClientSendProtocolMsg.SendFastBattleRoleSettingChange(null, (int)BattleCmd.ESCAPE, null, null, -1, rid, null, -1, -1);
                }

                else
                {
                    var data = skillList[dropDownShouci];
                    var cmdArgEx = data.skillId.ToString();
                    var cmdArg1 = data.skillLevel.ToString();
                    var rid = role.roleAttr.rid;

                    // The selection is sent with a null flag, so picking a command does not change
                    // the toggle.
                    ClientSendProtocolMsg.SendFastBattleRoleSettingChange(null, (int)BattleCmd.MAGIC, cmdArgEx, cmdArg1, -1, rid, null, -1, -1);
                }
               
            }

            // Reset after any first-action selection, automatic or not.
            firstshouCi = false;
        }





        if (sign == "dropDownYiBan")
        {
            dropDownYiBan = index;

            // Guards the lookup. An index past the list only updates dropDownYiBan.
            if (skillListYiban.Count > dropDownYiBan)
            {


                var data = skillListYiban[dropDownYiBan];

                // Only a user pick is sent, as a ChangeRole request. Indices 0-2 send code 1, 2 or
                // 9; a skill sends code 3 with its id and level. These are the same codes
                // ShowDepot maps from firstRoleCmd.
                if (!firstYiBan)
                {
                    if (index == 0)
                    {
                        ClientSendProtocolMsg.SendSwitchRoleMange(role.roleAttr.rid, ClientSendProtocolMsg.ERoleAction.ChangeRole, 0, 0, 1);
                    }
                    else if (index == 1)
                    {
                        ClientSendProtocolMsg.SendSwitchRoleMange(role.roleAttr.rid, ClientSendProtocolMsg.ERoleAction.ChangeRole, 0, 0, 2);
                    }
                    else if (index == 2)
                    {
                        ClientSendProtocolMsg.SendSwitchRoleMange(role.roleAttr.rid, ClientSendProtocolMsg.ERoleAction.ChangeRole, 0, 0, 9);
                    }
                    else
                    {

                        ClientSendProtocolMsg.SendSwitchRoleMange(role.roleAttr.rid, ClientSendProtocolMsg.ERoleAction.ChangeRole, data.skillId, data.skillLevel, 3);

                    }
                }
            }

            // Reset after any second-dropdown selection.
            firstYiBan = false;
        }











    }










    void OnSwitchRoleGetInfo(Role_SwitchRoleGetInfo.response response)
    {



        if (role != null)
        {
            if (response.cmdInfo.ContainsKey(role.roleAttr.rid))
            {
                // Both flags are set before the rebuilds. ShowDepot's direct call clears only
                // firstshouCi, which leaves firstYiBan for ShowDepotYiBan's call.
                firstshouCi = true;
                firstYiBan = true;

                //战斗中人物的属性信息，当收到该信息后，开始显示人物五行及自动技能信息
                roleSwitchInfo = response.cmdInfo[role.roleAttr.rid];

                ShowDepot();
                ShowDepotYiBan();
            }
        }



    }





    void OnFastBattleSettingChange(WaiGua_FastBattleSettingChange.response response)
    {

        // The response body is unused. The toggle is re-read from battleSetting, and a role
        // without settings shows it off.
        if (role != null && role.roleAttr.battleSetting != null)
        {


            btnShouci = role.roleAttr.battleSetting.firstRoleCmdFlg;
            m_Ctrl.imgShouci.SetActiveEx(btnShouci);


        }
        else
        {
            m_Ctrl.imgShouci.SetActiveEx(false);


        }

    }






    protected override void OnDestroy()
    {
        base.OnDestroy();


        // Removes exactly the four handlers InitEvent added.
        EventManager.OnWaiGuaRole.RemoveListener(OnWaiGuaRole);

        EventManager.UnRegSprotoEvent<Role_SwitchRoleGetInfo.response>(OnSwitchRoleGetInfo);

        EventManager.OnClickDropDownItem.RemoveListener(OnClickDropDownItem);

        EventManager.UnRegSprotoEvent<WaiGua_FastBattleSettingChange.response>(OnFastBattleSettingChange);





    }






}
