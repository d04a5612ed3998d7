/*
 * Drives a panel for a role's fast-battle revive settings: a skill toggle, an item toggle, a
 * revive-skill dropdown and two target-rule pickers. OnInit takes the role from the parent
 * UIModifierScreen, sets the check images from role.roleAttr.battleSetting, and subscribes to four
 * global events that OnDestroy removes again. The dropdown is built only when a
 * Role_SwitchRoleGetInfo response has an entry for the current role's rid. ShowDepot then filters
 * that role's skills and rebuilds the dropdown. Each user change is sent to the server through
 * ClientSendProtocolMsg. The images are refreshed from battleSetting when the settings-change
 * response arrives.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;
using SprotoType;

public class UIModifierRightAtcAtcFuHuoScreen : SubScreenBase
{

    /// <summary>
    /// Set in OnInit by casting ctrl. Every handler below dereferences it, so ctrl must be a
    /// UIModifierRightAtcAtcFuHuoCtrl.
    /// </summary>
    UIModifierRightAtcAtcFuHuoCtrl m_Ctrl;
    //********************************************************
    private Role role;//当前场景显示角色  

    //战斗中保存的角色信息
    RoleSwitchInfo roleSwitchInfo;


    ////自动技能
    bool btnJinLing;
    /// <summary>
    /// Local copies of battleSetting.reviveRoleFlg (the field above) and reviveItemFlg (this one).
    /// The click handlers flip them and send the new value without waiting for the server.
    /// </summary>
    bool btnWuPing;

    /// <summary>
    /// Index currently chosen in the revive-skill dropdown. It indexes skillList, so it only points
    /// at a skill while skillList holds more entries than its value.
    /// </summary>
    int dropDownFuHuoJL = 0;//选择技能

    /// <summary>
    /// Recreated on each ShowDepot call. The previous instance is destroyed first so only one
    /// dropdown screen is bound to m_Ctrl.dropDownJL.
    /// </summary>
    CommonNewDropDownScreen dropDownScreenFuHuoJL;

    //解决角色切换 自动清空
    bool firstjl = false;





    /// <summary>
    /// Revive-capable skills from the last switch-info response, in the same order as the dropdown
    /// items, so a dropdown index is also an index into this list.
    /// </summary>
    List<SkillInfo> skillList = new List<SkillInfo>();

    public UIModifierRightAtcAtcFuHuoScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIModifierRightAtcAtcFuHuoCtrl;

        //**************************************************
        InitEvent();
        InitScreen();
    }
    void InitEvent()
    {
        //玩家接收更换角色请求
        EventManager.OnWaiGuaRole.AddEventListener(OnWaiGuaRole);

        //玩家接收从战斗中心获取信息
        EventManager.RegSprotoEvent<Role_SwitchRoleGetInfo.response>(OnSwitchRoleGetInfo);

        //玩家接收更改复活技能（复活技能）
        EventManager.OnClickDropDownItem.AddEventListener(OnClickDropDownItem);

        //玩家接收角色快速战斗设置变更
        EventManager.RegSprotoEvent<WaiGua_FastBattleSettingReviveSkillChange.response>(OnFastBattleSettingReviveSkillChange);

        // The skill toggle reacts only once ShowDepot has found at least one revive-capable skill.
        // Before any switch-info response skillList is empty and the click does nothing.
        m_Ctrl.btnJinLing.onClick.AddListener(() =>
        {
            if (skillList.Count > 0)
            {


                btnJinLing = !btnJinLing;
                m_Ctrl.imgJinLing.SetActiveEx(btnJinLing);



                // Sends only the new flag, with empty skill strings and target 0. The chosen skill
                // itself is sent separately from OnClickDropDownItem.
                ClientSendProtocolMsg.SendFastBattleSettingReviveSkillChange(btnJinLing, "", "", 0, role.roleAttr.rid);




            }

        });
        m_Ctrl.btnWuPing.onClick.AddListener(() =>
        {
            if (role == null) return;
            btnWuPing = !btnWuPing;
            m_Ctrl.imgWuPing.SetActiveEx(btnWuPing);

            // Sends the item flag with target 0. Unlike the skill toggle, this only needs a role,
            // not a skill list.
            ClientSendProtocolMsg.SendFastBattleSettingReviveWPlChange(btnWuPing, 0, role.roleAttr.rid);

        });

        m_Ctrl.btnDuiXiangJL.onClick.AddListener(() =>
        {
            if (role == null) return;
            // SELF_ROLE is what the picker shows when the role has no battleSetting yet. Otherwise
            // the stored reviveTargetRule is cast back to CmdArgTargetRule.
            var cmdArg = CmdArgTargetRule.SELF_ROLE;

            if (role.roleAttr.battleSetting != null)
            {
                cmdArg = (CmdArgTargetRule)role.roleAttr.battleSetting.reviveTargetRule;
            }

            SingletonMono<GameUIManager>.Instance.OpenUI<UIModifierduixiangScreen>(new UIModifierduixiangScreenParameter(LanguageUtil.GetLanguageMsgByID(40000000010), cmdArg, (_cmdArg) =>
            {

                // The callback reads role when the picker confirms, so the rule goes to whichever
                // role is current at that moment. The rule is sent with a null flag and empty
                // skill strings.
                var _cmdArg1 = (long)_cmdArg;
                var rid = role.roleAttr.rid;


                ClientSendProtocolMsg.SendFastBattleSettingReviveSkillChange(null, "", "", _cmdArg1, rid);


            }));

        });



        // Same pattern as the skill-target button, but it reads reviveItemTargetRule and sends
        // through SendFastBattleSettingReviveWPlChange.
        m_Ctrl.btnWPDuiXiang.onClick.AddListener(() =>
        {
            if (role == null) return;
            var cmdArg = CmdArgTargetRule.SELF_ROLE;

            if (role.roleAttr.battleSetting != null)
            {
                cmdArg = (CmdArgTargetRule)role.roleAttr.battleSetting.reviveItemTargetRule;
            }


            SingletonMono<GameUIManager>.Instance.OpenUI<UIModifierduixiangScreen>(new UIModifierduixiangScreenParameter(LanguageUtil.GetLanguageMsgByID(40000000011), cmdArg, (_cmdArg) =>
            {

                var _cmdArg1 = (long)_cmdArg;
                var rid = role.roleAttr.rid;


                ClientSendProtocolMsg.SendFastBattleSettingReviveWPlChange(null, _cmdArg1, rid);


            }));

        });

    }
    void InitScreen()
    {
        //初始化人物基本信息

        var _parentScreen = (ctrl.parentScreen as UIModifierScreen);
        // The cast result is used unchecked, so the parent screen must be a UIModifierScreen. If
        // role is null here, the images are left unchanged until OnWaiGuaRole supplies a role.
        role = _parentScreen.role;

        if (role != null)
        {
            //快速战斗人物设置
            if (role.roleAttr.battleSetting != null)
            {
                btnJinLing = role.roleAttr.battleSetting.reviveRoleFlg;
                m_Ctrl.imgJinLing.SetActiveEx(btnJinLing);


                btnWuPing = role.roleAttr.battleSetting.reviveItemFlg;
                m_Ctrl.imgWuPing.SetActiveEx(btnWuPing);

            }
            else
            {
                m_Ctrl.imgJinLing.SetActiveEx(false);

                m_Ctrl.imgWuPing.SetActiveEx(false);
            }




        }

    }
    void OnSwitchRoleGetInfo(Role_SwitchRoleGetInfo.response response)
    {
        if (role != null)
        {
            // Responses are keyed by rid and entries for other roles are ignored. The dropdown
            // therefore appears only after the server reports on the role shown here.
            if (response.cmdInfo.ContainsKey(role.roleAttr.rid))
            {
                // Marks the next dropdown selection as the automatic one that ShowDepot fires.
                // This lets OnClickDropDownItem avoid overwriting a skill the server already has
                // saved.
                firstjl = true;

                //战斗中人物的属性信息，当收到该信息后，开始显示人物五行及自动技能信息
                roleSwitchInfo = response.cmdInfo[role.roleAttr.rid];

                ShowDepot();
            }
        }
    }


    void OnFastBattleSettingReviveSkillChange(WaiGua_FastBattleSettingReviveSkillChange.response response)
    {

        // The response body is not read. The flags are re-read from role.roleAttr.battleSetting,
        // so this depends on that object already holding the updated values.
        if (role != null)
        {
            //快速战斗人物设置
            if (role.roleAttr.battleSetting != null)
            {
                btnJinLing = role.roleAttr.battleSetting.reviveRoleFlg;
                m_Ctrl.imgJinLing.SetActiveEx(btnJinLing);


                btnWuPing = role.roleAttr.battleSetting.reviveItemFlg;
                m_Ctrl.imgWuPing.SetActiveEx(btnWuPing);

            }
            else
            {
                m_Ctrl.imgJinLing.SetActiveEx(false);

                m_Ctrl.imgWuPing.SetActiveEx(false);
            }
        }

    }
    /// <summary>
    /// 数据展示
    /// </summary>
    void ShowDepot()
    {
        if (role == null)
        {
            return;
        }


        //可以过滤某些技能
        int select = 0;
        // Cleared and refilled on every response, so dropdown indices match the latest skill set.
        skillList.Clear();
         




        // 满足条件的技能
        if (roleSwitchInfo != null && roleSwitchInfo.roleSkills != null)
        {
            foreach (var item in roleSwitchInfo.roleSkills)
            {
                // Only skills that SkillLogic.SkillCanFuHuo accepts for their id and level are
                // offered.
                if (SkillLogic.SkillCanFuHuo(item.skillId, item.skillLevel))
                {
                    skillList.Add(item);
                }
            }
        }


        //获取技能名称
        List<string> tempList = new List<string>();
        if (skillList != null && skillList.Count > 0)
        {
            for (int i = 0; i < skillList.Count; i++)
            {
                Data.SkillDefine data = Common.m_Configs.GetSkillByID(skillList[i].skillId, null);

                tempList.Add(SingletonTemplate<DataManager>.Instance.GetSkillName(data.ID, skillList[i].skillLevel));

                if (role.roleAttr.battleSetting != null)
                {
                    // The saved choice is stored as strings. For example, reviveRoleCmdArg "1203"
                    // and reviveRoleCmdArgEx "2" select the entry with skillId 1203 and level 2.
                    // If nothing matches, select stays 0.
                    if (skillList[i].skillId.ToString() == role.roleAttr.battleSetting.reviveRoleCmdArg)
                    {

                        if (skillList[i].skillLevel.ToString() == role.roleAttr.battleSetting.reviveRoleCmdArgEx)
                        {
                            select = i;

                        }

                    }
                }
            }
        }
        else
        {
            // With no eligible skill, a single placeholder text is shown. skillList stays empty,
            // so the selection call below sends nothing and the skill toggle stays inert.
            tempList.Add(LanguageUtil.GetLanguageMsgByID(40000000009));
        }
        dropDownFuHuoJL = select;
        CommonNewDropDownScreenParam param = new CommonNewDropDownScreenParam(tempList, dropDownFuHuoJL, false, XiaLaType.ChangDu1, sign: "dropDownFuHuoJL");

        if (dropDownScreenFuHuoJL != null)
        {
            dropDownScreenFuHuoJL.Destroy();
        }
        dropDownScreenFuHuoJL = new CommonNewDropDownScreen(m_Ctrl.dropDownJL, param);
        dropDownScreenFuHuoJL.Init();

        // Calls the handler directly rather than through EventManager, so only this screen reacts.
        // Because firstjl is set, this pushes the preselected skill only when no revive skill is
        // saved yet.
        OnClickDropDownItem("", select, false, "dropDownFuHuoJL");


    }








    //选择技能 技能等级
    void OnClickDropDownItem(string content, int index, bool isLock, string sign)
    {
        // OnClickDropDownItem is a global event shared by every dropdown, so the sign string picks
        // out this screen's dropdown.
        if (sign == "dropDownFuHuoJL")
        {
            dropDownFuHuoJL = index;



            // An index past the list sends nothing, for example the placeholder at 0 with an empty
            // list. The index and firstjl are still updated.
            if (skillList.Count > index)
            {
                var data = skillList[index];


                if (firstjl)
                {
                    // On the automatic first selection, a default is sent only if the role has no
                    // battleSetting or no saved revive skill. An existing server choice is kept.
                    if (role.roleAttr.battleSetting == null || string.IsNullOrEmpty(role.roleAttr.battleSetting.reviveRoleCmdArg))
                    {
                        var cmdArg1 = data.skillId.ToString();
                        var cmdArgEx = data.skillLevel.ToString();
                        var rid = role.roleAttr.rid;
                        ClientSendProtocolMsg.SendFastBattleSettingReviveSkillChange(null, cmdArg1, cmdArgEx, 0, rid);
                    }
                }
                else
                {


                    var cmdArgEx = data.skillId.ToString();
                    var cmdArg1 = data.skillLevel.ToString();
                    var rid = role.roleAttr.rid;

                    // A user pick always sends. Both branches send skillId as the first string and
                    // skillLevel as the second, the same form ShowDepot compares against.
                    ClientSendProtocolMsg.SendFastBattleSettingReviveSkillChange(null, cmdArgEx, cmdArg1, 0, rid);
                }


            }

            // Cleared after any selection, so only the first call after a switch-info response
            // counts as automatic.
            firstjl = false;
        }
    }

    //******************************

    //选择武将
    public void OnWaiGuaRole(Role _role)
    {
        // Switching role updates the toggles at once but keeps skillList and the dropdown from the
        // previous role. They change only when a switch-info response for the new rid arrives.
        role = _role;
        if (role.roleAttr.battleSetting != null)
        {

            btnJinLing = role.roleAttr.battleSetting.reviveRoleFlg;
            m_Ctrl.imgJinLing.SetActiveEx(btnJinLing);


            btnWuPing = role.roleAttr.battleSetting.reviveItemFlg;
            m_Ctrl.imgWuPing.SetActiveEx(btnWuPing);

        }
        else
        {
            m_Ctrl.imgJinLing.SetActiveEx(false);

            m_Ctrl.imgWuPing.SetActiveEx(false);
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        // Removes the four handlers added in InitEvent.
        EventManager.OnWaiGuaRole.RemoveListener(OnWaiGuaRole);

        EventManager.UnRegSprotoEvent<Role_SwitchRoleGetInfo.response>(OnSwitchRoleGetInfo);

        EventManager.OnClickDropDownItem.RemoveListener(OnClickDropDownItem);

        EventManager.UnRegSprotoEvent<WaiGua_FastBattleSettingReviveSkillChange.response>(OnFastBattleSettingReviveSkillChange);



    }






}
