/*
 * Drives a settings sub-screen for one role: it mirrors the flags and numbers in
 * role.roleAttr.wgNomalSetting into toggle images, text fields and up to three dropdowns, and
 * sends each user change to the server through ClientSendProtocolMsg. OnInit runs InitEvent before
 * InitScreen, so every listener exists before the first load of state, and OnWaiGuaRole repeats
 * that same load when another role is chosen. Each registered response handler re-reads the role's
 * current settings and redraws the matching widgets. The heal-skill widgets and their dropdown are
 * wired and filled only when the control has btnJLbuXue, and OnDestroy removes each EventManager
 * listener that InitEvent added.
 */
using System.Collections.Generic;
using SprotoType;

public class UIModifierRightAtcYiBanPingShiScreen : SubScreenBase
{
    /// <summary>
    /// Control cast from ctrl in OnInit; every button, image, text field and dropdown anchor used
    /// below comes from it.
    /// </summary>
    UIModifierRightAtcYiBanPingShiCtrl m_Ctrl;

    /// <summary>
    /// Role whose settings are shown and sent; taken from the parent UIModifierScreen in InitScreen
    /// and replaced in OnWaiGuaRole, and its rid goes with every request.
    /// </summary>
    Role role;

    /// <summary>
    /// Local toggle states. Each one mirrors a flag in the role's settings, is flipped by its
    /// button before a request is sent, and is overwritten from the role data whenever a response
    /// or a role change is handled.
    /// </summary>
    bool btnQiCong;
    bool btnZhanCong;
    bool btnZhuanHuan;
    bool btnZhiHui;
    bool btnShouHuan;
    bool btnJLbuXue;
    bool btnWpbuQi;
    bool btnMDjbuQi;

    /// <summary>
    /// Nothing beyond the base constructor; all setup waits for OnInit.
    /// </summary>
    public UIModifierRightAtcYiBanPingShiScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        // m_Ctrl must be set before InitEvent, which adds listeners to its buttons, and InitScreen
        // runs last so the loaded state lands in widgets that are already wired.
        m_Ctrl = ctrl as UIModifierRightAtcYiBanPingShiCtrl;
        InitEvent();
        InitScreen();
    }

    void InitEvent()
    {
        // OnClickDropDownItem receives picks from every dropdown and tells them apart by their
        // sign string.
        EventManager.OnWaiGuaRole.AddEventListener(OnWaiGuaRole);
        EventManager.OnClickDropDownItem.AddEventListener(OnClickDropDownItem);

        //获取角色技能数据
        EventManager.RegSprotoEvent<Role_SwitchRoleGetInfo.response>(OnSwitchRoleGetInfo);
        //设置 休息/骑宠 战宠
        EventManager.RegSprotoEvent<WaiGua_NomalSettingHandlePet.response>(OnNomalSettingHandlePet);
        //设置支付吃经验
        EventManager.RegSprotoEvent<WaiGua_NomalSettingEatExpItem.response>(OnNomalSettingEatExpItem);
        //设置自动吃离线丹/如意丹
        EventManager.RegSprotoEvent<WaiGua_AutoEatOffLineItem.response>(OnAutoEatOffLineItem);
        EventManager.OnNomalSettingHandleHeal.AddEventListener(OnNomalSettingHandleHeal);

        // Turning on sends the ride pet picked in the dropdown, and turning off sends 0. The
        // fight-pet slot gets -1, the value every pet request here uses for a slot it is not
        // setting.
        m_Ctrl.btnQiCong.onClick.AddListener(() =>
        {
            btnQiCong = !btnQiCong;
            m_Ctrl.imgQiCong.SetActiveEx(btnQiCong);

            if (btnQiCong)
            {
                // ridePetIndex is the uniqueIndex stored by OnClickDropDownItem; when the role has
                // no pets it keeps its earlier value.
                ClientSendProtocolMsg.SendNomalSettingHandlePet(-1, ridePetIndex, null, null, role.roleAttr.rid);
            }
            else
            {
                ClientSendProtocolMsg.SendNomalSettingHandlePet(-1, 0, null, null, role.roleAttr.rid);
            }
        });

        m_Ctrl.btnZhanCong.onClick.AddListener(() =>
        {
            // Mirror of the ride toggle for the fight-pet slot. The image for this toggle is
            // redrawn when the pet response arrives in OnNomalSettingHandlePet.
            btnZhanCong = !btnZhanCong;

            if (btnZhanCong)
            {
                ClientSendProtocolMsg.SendNomalSettingHandlePet(fightPetIndex, -1, null, null, role.roleAttr.rid);
            }
            else
            {
                ClientSendProtocolMsg.SendNomalSettingHandlePet(0, -1, null, null, role.roleAttr.rid);
            }
        });

        m_Ctrl.btnZhuanHuan.onClick.AddListener(() =>
        {
            btnZhuanHuan = !btnZhuanHuan;
            m_Ctrl.imgZhuanHuan.SetActiveEx(btnZhuanHuan);
            // Both pet slots are -1, so this request carries only the switch flag.
            ClientSendProtocolMsg.SendNomalSettingHandlePet(-1, -1, btnZhuanHuan, null, role.roleAttr.rid);
        });

        // Opens the editor seeded with the role's current per-pet switch settings, or null when
        // the role has no settings yet. Its callback sends only the edited dictionary, with -1
        // slots and a null flag.
        m_Ctrl.setZhuanHuan.onClick.AddListener(() =>
        {
            Dictionary<long, SprotoType.RoleAttr.autoChangeFightPetSetInfo> petSetInfos = null;
            if (role.roleAttr.wgNomalSetting != null)
            {
                petSetInfos = role.roleAttr.wgNomalSetting.autoChangeFightPetSet;
            }
            SingletonMono<GameUIManager>.Instance.OpenUI<UIZhuanHuanZhanCongScreen>(
                new UIZhuanHuanZhanCongScreenParameter(role, petSetInfos, (_petSetInfos) =>
                {
                    ClientSendProtocolMsg.SendNomalSettingHandlePet(-1, -1, null, _petSetInfos, role.roleAttr.rid);
                }), true);
        });

        m_Ctrl.btnZhiHui.onClick.AddListener(() =>
        {
            btnZhiHui = !btnZhiHui;
            m_Ctrl.imgZhihui.SetActiveEx(btnZhiHui);
            // The type list goes as null, so only the flag is sent.
            ClientSendProtocolMsg.SendNomalSettingEatExpItem(btnZhiHui, null, role.roleAttr.rid);
        });

        m_Ctrl.setZhihui.onClick.AddListener(() =>
        {
            // Same pattern as the switch editor: it is seeded with the current eatTypeList, and
            // the callback sends only the edited list with a null flag.
            List<long> eatTypeList = null;
            if (role.roleAttr.wgNomalSetting != null)
            {
                eatTypeList = role.roleAttr.wgNomalSetting.eatTypeList;
            }
            SingletonMono<GameUIManager>.Instance.OpenUI<UIZhiHuiDouScreen>(
                new UIZhiHuiDouScreenParameter(role, eatTypeList, (_eatTypeList) =>
                {
                    ClientSendProtocolMsg.SendNomalSettingEatExpItem(null, _eatTypeList, role.roleAttr.rid);
                }), true);
        });

        m_Ctrl.btnShouHuan.onClick.AddListener(() =>
        {
            btnShouHuan = !btnShouHuan;
            m_Ctrl.imgShouHuan.SetActiveEx(btnShouHuan);
            ClientSendProtocolMsg.SendAutoEatOffLineItem(btnShouHuan, role.roleAttr.rid);
        });

        // The heal widgets are optional in this layout. btnJLbuXue stands for the whole group:
        // when it is absent, none of the heal controls below are wired, and InitScreen,
        // OnWaiGuaRole and OnNomalSettingHandleHeal skip them as well.
        if (m_Ctrl.btnJLbuXue != null)
        {
            m_Ctrl.btnJLbuXue.onClick.AddListener(() =>
            {
                btnJLbuXue = !btnJLbuXue;
                m_Ctrl.imgJLbuXue.SetActiveEx(btnJLbuXue);
                // Turning on sends the skill and level currently picked in the dropdown; turning
                // off, or on with no skill to pick, sends 0 for both. Argument order for SendNomalSettingHandleHeal, as mapped
                // in InitScreen: heal flag, skill id, skill level, role percent, pet percent, mana
                // flag, mana percent, bag-full flag, bag-full count, rid.
                if (btnJLbuXue && skillList.Count > dropDownJinLing)
                {
                    var skill = skillList[dropDownJinLing];
                    ClientSendProtocolMsg.SendNomalSettingHandleHeal(btnJLbuXue, skill.skillId, skill.skillLevel, 0, 0, null, 0, null, 0, role.roleAttr.rid);
                }
                else
                {
                    ClientSendProtocolMsg.SendNomalSettingHandleHeal(btnJLbuXue, 0, 0, 0, 0, null, 0, null, 0, role.roleAttr.rid);
                }
            });
            m_Ctrl.btnWpbuQi.onClick.AddListener(() =>
            {
                btnWpbuQi = !btnWpbuQi;
                m_Ctrl.imgWpbuQi.SetActiveEx(btnWpbuQi);
                // The flag goes in the mana-flag position, and every other heal field is null or
                // 0.
                ClientSendProtocolMsg.SendNomalSettingHandleHeal(null, 0, 0, 0, 0, btnWpbuQi, 0, null, 0, role.roleAttr.rid);
            });
            m_Ctrl.btnMDjbuQi.onClick.AddListener(() =>
            {
                btnMDjbuQi = !btnMDjbuQi;
                m_Ctrl.imgMDjbuQi.SetActiveEx(btnMDjbuQi);
                ClientSendProtocolMsg.SendNomalSettingHandleHeal(null, 0, 0, 0, 0, null, 0, btnMDjbuQi, 0, role.roleAttr.rid);
            });
            // Opens the numeric entry screen with a max of 99, the current value and the field's
            // anchor transform. The callback stores the number, sends it as the role percent and
            // shows it with a trailing "%".
            m_Ctrl.btnJLRwSet.onClick.AddListener(() =>
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIJiSuanQiScreen>(
                    new UIJiSuanQiScreenParameter(99, txtJLRw, m_Ctrl.transJLRw, (_num) =>
                    {
                        txtJLRw = _num;
                        ClientSendProtocolMsg.SendNomalSettingHandleHeal(null, 0, 0, txtJLRw, 0, null, 0, null, 0, role.roleAttr.rid);
                        m_Ctrl.txtJLRw.text = txtJLRw + "%";
                    }), true);
            });
            // Typed input: "%" is stripped, a failed parse falls back to the stored value, and the
            // result is clamped to 0..99 before it is sent and shown. Example: "120%" becomes 120,
            // then 99, then "99%"; "abc" resends the current value. An empty string sends nothing.
            m_Ctrl.txtJLRw.onEndEdit.AddListener((str) =>
            {
                if (!string.IsNullOrEmpty(str))
                {
                    str = str.Replace("%", "");
                    if (!long.TryParse(str, out long iTemp)) iTemp = txtJLRw;
                    if (iTemp < 0)
                    {
                        txtJLRw = 0;
                    }
                    else if (iTemp > 99)
                    {
                        txtJLRw = 99;
                    }
                    else
                    {
                        txtJLRw = iTemp;
                    }
                    ClientSendProtocolMsg.SendNomalSettingHandleHeal(null, 0, 0, txtJLRw, 0, null, 0, null, 0, role.roleAttr.rid);
                    m_Ctrl.txtJLRw.text = txtJLRw + "%";
                }
            });
            // Same as the role-percent entry, but the value goes in the pet-percent position.
            m_Ctrl.btnJLCwSet.onClick.AddListener(() =>
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIJiSuanQiScreen>(
                    new UIJiSuanQiScreenParameter(99, txtJLCw, m_Ctrl.transJLCw, (_num) =>
                    {
                        txtJLCw = _num;
                        ClientSendProtocolMsg.SendNomalSettingHandleHeal(null, 0, 0, 0, txtJLCw, null, 0, null, 0, role.roleAttr.rid);
                        m_Ctrl.txtJLCw.text = txtJLCw + "%";
                    }), true);
            });
            m_Ctrl.txtJLCw.onEndEdit.AddListener((str) =>
            {
                // Same parse and clamp as the role percent: "-5" becomes 0 and "%" becomes "0%".
                // The result is sent as the pet percent.
                if (!string.IsNullOrEmpty(str) && !string.IsNullOrEmpty(str))
                {
                    str = str.Replace("%", "");
                    if (!long.TryParse(str, out long iTemp)) iTemp = txtJLCw;
                    if (iTemp < 0)
                    {
                        txtJLCw = 0;
                    }
                    else if (iTemp > 99)
                    {
                        txtJLCw = 99;
                    }
                    else
                    {
                        txtJLCw = iTemp;
                    }
                    ClientSendProtocolMsg.SendNomalSettingHandleHeal(null, 0, 0, 0, txtJLCw, null, 0, null, 0, role.roleAttr.rid);
                    m_Ctrl.txtJLCw.text = txtJLCw + "%";
                }
            });
            // Mana percent: the max is 99 as above, but the text is shown without "%".
            m_Ctrl.btnWpBqSet.onClick.AddListener(() =>
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIJiSuanQiScreen>(
                    new UIJiSuanQiScreenParameter(99, txtWpBq, m_Ctrl.transWpBq, (_num) =>
                    {
                        txtWpBq = _num;
                        ClientSendProtocolMsg.SendNomalSettingHandleHeal(null, 0, 0, 0, 0, null, txtWpBq, null, 0, role.roleAttr.rid);
                        m_Ctrl.txtWpBq.text = txtWpBq.ToString();
                    }), true);
            });
            // The parse still strips "%", so "50%" and "50" both store 50. The clamp range is
            // 0..99.
            m_Ctrl.txtWpBq.onEndEdit.AddListener((str) =>
            {
                if (!string.IsNullOrEmpty(str))
                {
                    str = str.Replace("%", "");
                    if (!long.TryParse(str, out long iTemp)) iTemp = txtWpBq;
                    if (iTemp < 0)
                    {
                        txtWpBq = 0;
                    }
                    else if (iTemp > 99)
                    {
                        txtWpBq = 99;
                    }
                    else
                    {
                        txtWpBq = iTemp;
                    }
                    ClientSendProtocolMsg.SendNomalSettingHandleHeal(null, 0, 0, 0, 0, null, txtWpBq, null, 0, role.roleAttr.rid);
                    m_Ctrl.txtWpBq.text = txtWpBq.ToString();
                }
            });
            // The bag-full count takes a max of 15 instead of 99 and goes in the last numeric
            // position before rid.
            m_Ctrl.btnMWpBqSet.onClick.AddListener(() =>
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIJiSuanQiScreen>(
                    new UIJiSuanQiScreenParameter(15, txtMWpBq, m_Ctrl.transMWpBq, (_num) =>
                    {
                        txtMWpBq = _num;
                        ClientSendProtocolMsg.SendNomalSettingHandleHeal(null, 0, 0, 0, 0, null, 0, null, txtMWpBq, role.roleAttr.rid);
                        m_Ctrl.txtMWpBq.text = txtMWpBq.ToString();
                    }), true);
            });
            // Clamp range 0..15, for example "20" becomes 15 and "7" stays 7.
            m_Ctrl.txtMWpBq.onEndEdit.AddListener((str) =>
            {
                if (!string.IsNullOrEmpty(str))
                {
                    str = str.Replace("%", "");
                    if (!long.TryParse(str, out long iTemp)) iTemp = txtMWpBq;
                    if (iTemp < 0)
                    {
                        txtMWpBq = 0;
                    }
                    else if (iTemp > 15)
                    {
                        txtMWpBq = 15;
                    }
                    else
                    {
                        txtMWpBq = iTemp;
                    }
                    ClientSendProtocolMsg.SendNomalSettingHandleHeal(null, 0, 0, 0, 0, null, 0, null, txtMWpBq, role.roleAttr.rid);
                    m_Ctrl.txtMWpBq.text = txtMWpBq.ToString();
                }
            });
        }
        
    }

    /// <summary>
    /// The parent screen must be a UIModifierScreen, because its role is read straight from the
    /// cast result.
    /// </summary>
    void InitScreen()
    {
        var modifierScreen = ctrl.parentScreen as UIModifierScreen;
        role = modifierScreen.role;
        // With no role or no settings yet, only the widgets are reset to off and zero; the bool
        // and number fields keep their values.
        if (role != null && role.roleAttr.wgNomalSetting != null)
        {
            // A pet slot counts as on when the stored index is above 0, which matches the 0 the
            // toggle sends when it is turned off.
            btnQiCong = role.roleAttr.wgNomalSetting.ridePetIndex > 0;
            m_Ctrl.imgQiCong.SetActiveEx(btnQiCong);
            btnZhanCong = role.roleAttr.wgNomalSetting.fightPetIndex > 0;
            m_Ctrl.imgZhanCong.SetActiveEx(btnZhanCong);
            btnZhuanHuan = role.roleAttr.wgNomalSetting.autoChangeFightPetFlg;
            m_Ctrl.imgZhuanHuan.SetActiveEx(btnZhuanHuan);
            btnZhiHui = role.roleAttr.wgNomalSetting.autoEatExpItemFlg;
            m_Ctrl.imgZhihui.SetActiveEx(btnZhiHui);
            btnShouHuan = role.roleAttr.autoEatOffLineItem;
            m_Ctrl.imgShouHuan.SetActiveEx(btnShouHuan);
            if (m_Ctrl.btnJLbuXue != null)
            {
                btnJLbuXue = role.roleAttr.wgNomalSetting.autoRoleSkillHealFlg;
                m_Ctrl.imgJLbuXue.SetActiveEx(btnJLbuXue);
                txtJLRw = role.roleAttr.wgNomalSetting.autoRoleSkillHealRolePer;
                m_Ctrl.txtJLRw.text = txtJLRw.ToString() + "%";
                txtJLCw = role.roleAttr.wgNomalSetting.autoRoleSkillHealPetPer;
                m_Ctrl.txtJLCw.text = txtJLCw.ToString() + "%";
                btnWpbuQi = role.roleAttr.wgNomalSetting.autoItemMpFlg;
                m_Ctrl.imgWpbuQi.SetActiveEx(btnWpbuQi);
                txtWpBq = role.roleAttr.wgNomalSetting.autoItemMpPer;
                m_Ctrl.txtWpBq.text = txtWpBq.ToString();
                btnMDjbuQi = role.roleAttr.wgNomalSetting.autoUseMpItemBagFullFlg;
                m_Ctrl.imgMDjbuQi.SetActiveEx(btnMDjbuQi);
                txtMWpBq = role.roleAttr.wgNomalSetting.autoUseMpItemBagFullNum;
                m_Ctrl.txtMWpBq.text = txtMWpBq.ToString();
            }
        }
        else
        {
            m_Ctrl.imgQiCong.SetActiveEx(false);
            m_Ctrl.imgZhanCong.SetActiveEx(false);
            m_Ctrl.imgZhuanHuan.SetActiveEx(false);
            m_Ctrl.imgZhihui.SetActiveEx(false);
            m_Ctrl.imgShouHuan.SetActiveEx(false);
            if (m_Ctrl.btnJLbuXue != null)
            {
                m_Ctrl.imgJLbuXue.SetActiveEx(false);
                m_Ctrl.txtJLRw.text = "0%";
                m_Ctrl.txtJLCw.text = "0%";
                m_Ctrl.imgWpbuQi.SetActiveEx(false);
                m_Ctrl.txtWpBq.text = "0";
                m_Ctrl.imgMDjbuQi.SetActiveEx(false);
                m_Ctrl.txtMWpBq.text = "0";
            }
        }

        // Both pet dropdowns are built from this one list in the enumeration order of
        // role.petInfos, so a dropdown index maps straight to an entry here.
        petInfos.Clear();
        if (role != null)
            petInfos.AddRange(role.petInfos.Values);

        // The pet dropdowns need petInfos filled first. ShowDepotJL reads roleSwitchInfo, which
        // stays null until OnSwitchRoleGetInfo runs, so before that its dropdown shows only the
        // placeholder.
        ShowDepot();
        ShowDepotZC();
        if(m_Ctrl.btnJLbuXue != null){
            ShowDepotJL();
        }
    }

    /// <summary>
    /// Pets of the current role, shared by the ride and fight dropdowns and by OnClickDropDownItem.
    /// </summary>
    List<SprotoType.PetInfo> petInfos = new List<SprotoType.PetInfo>();
    /// <summary>
    /// 一键骑宠宠物
    /// </summary>
    int dropDownSDQiCong;
    CommonNewDropDownScreen dropDownScreenSDQiCong;
    /// <summary>
    /// While true, the dropdown's first selection only records the pet and sends nothing. ShowDepot
    /// sets it, and OnClickDropDownItem clears it after any ride-dropdown pick.
    /// </summary>
    bool firstQC = false;
    /// <summary>
    /// 展示仓库的宠物
    /// </summary>
    void ShowDepot()
    {
        // Set before the rebuild so the direct call at the end stores ridePetIndex without sending
        // a request.
        firstQC = true;
        int index = 0;
        List<string> petShowList = new List<string>();
        if (petInfos != null && petInfos.Count > 0)
        {
            for (int i = 0; i < petInfos.Count; i++)
            {
                string pName = Singleton<PetLogic>.Instance.GetPetName(petInfos[i].petIndex, role.roleAttr.rid);
                petShowList.Add(pName);
                if (role.roleAttr.wgNomalSetting != null)
                {
                    // The last pet whose uniqueIndex equals the saved ride index wins, and with no
                    // match index stays 0. Example: pets A(uid 5) and B(uid 9) with a saved index
                    // of 9 gives index 1.
                    if (petInfos[i].uniqueIndex == role.roleAttr.wgNomalSetting.ridePetIndex)
                    {
                        index = i;
                    }
                }
            }
        }
        else
        {
            // A placeholder entry shown from a language id when the role has no pets. Because
            // petInfos is empty, picking it maps to no pet.
            petShowList.Add(LanguageUtil.GetLanguageMsgByID(40000000009));
        }
        dropDownSDQiCong = index;
        var dropDownData = new CommonNewDropDownScreenParam(petShowList, dropDownSDQiCong, true, XiaLaType.ChangDu2, "dropDownSDQiCong");
        // The old dropdown is destroyed before a new one is built on the same anchor, since role
        // changes rebuild the dropdown again.
        if (dropDownScreenSDQiCong != null)
            dropDownScreenSDQiCong.Destroy();
        dropDownScreenSDQiCong = new CommonNewDropDownScreen(m_Ctrl.dropDownQiCong, dropDownData);
        dropDownScreenSDQiCong.Init();
        // Runs the selection handler directly for the initial index, with firstQC still true, so
        // ridePetIndex matches the shown entry.
        OnClickDropDownItem("", index, false, "dropDownSDQiCong");
    }

    /// <summary>
    /// 一键战斗宠物
    /// </summary>
    int dropDownSDZhanCong;
    CommonNewDropDownScreen dropDownScreenSDZhanCong;
    bool firstZC = false;
    /// <summary>
    /// 展示宠物
    /// </summary>
    void ShowDepotZC()
    {
        // Same guard as firstQC, here for the fight dropdown.
        firstZC = true;
        int index = 0;
        List<string> petShowList = new List<string>();
        if (petInfos != null && petInfos.Count > 0)
        {
            for (int i = 0; i < petInfos.Count; i++)
            {
                string pName = Singleton<PetLogic>.Instance.GetPetName(petInfos[i].petIndex, role.roleAttr.rid);
                petShowList.Add(pName);
                if (role.roleAttr.wgNomalSetting != null)
                {
                    // Matches against the saved fight index, and as above the last match wins and
                    // the default is 0.
                    if (petInfos[i].uniqueIndex == role.roleAttr.wgNomalSetting.fightPetIndex)
                    {
                        index = i;
                    }
                }
            }
        }
        else
        {
            petShowList.Add(LanguageUtil.GetLanguageMsgByID(40000000009));
        }
        dropDownSDZhanCong = index;
        var dropDownData = new CommonNewDropDownScreenParam(petShowList, dropDownSDZhanCong, true, XiaLaType.ChangDu2, "dropDownSDZhanCong");
        if (dropDownScreenSDZhanCong != null)
            dropDownScreenSDZhanCong.Destroy();
        dropDownScreenSDZhanCong = new CommonNewDropDownScreen(m_Ctrl.dropDownZhanCong, dropDownData);
        dropDownScreenSDZhanCong.Init();
        OnClickDropDownItem("", index, false, "dropDownSDZhanCong");
    }

    /// <summary>
    /// uniqueIndex of the pets currently picked in the two dropdowns; the toggles and dropdown
    /// picks send these.
    /// </summary>
    long ridePetIndex;
    long fightPetIndex;
    /// <summary>
    /// 选中的锦令技能
    /// </summary>
    int dropDownJinLing;
    CommonNewDropDownScreen dropDownScreenJinLing;
    /// <summary>
    /// The role's skills that pass SkillLogic.SkillCanHeal, in roleSkills order; heal-dropdown
    /// indices map into this list.
    /// </summary>
    List<SprotoType.SkillInfo> skillList = new List<SprotoType.SkillInfo>();
    /// <summary>
    /// 角色自动使用回血技能
    /// </summary>
    long txtJLRw;
    /// <summary>
    /// 宠物自动使用回血技能
    /// </summary>
    long txtJLCw;
    /// <summary>
    /// 自动使用蓝药魔血百分比
    /// </summary>
    long txtWpBq;
    /// <summary>
    /// Bag-full count, kept in 0..15 by its entry handlers.
    /// </summary>
    long txtMWpBq;
    /// <summary>
    /// Last switch-info entry for this role's rid, stored by OnSwitchRoleGetInfo; its roleSkills
    /// feed skillList.
    /// </summary>
    SprotoType.RoleSwitchInfo roleSwitchInfo;

    /// <summary>
    /// 展示角色的回血技能
    /// </summary>
    void ShowDepotJL()
    {
        // With no role the existing heal dropdown is left untouched.
        if (role == null)
        {
            return;
        }
        int index = 0;
        skillList.Clear();
        if (roleSwitchInfo != null && roleSwitchInfo.roleSkills != null)
        {
            foreach (var skillInfo in roleSwitchInfo.roleSkills)
            {
                if (SkillLogic.SkillCanHeal(skillInfo.skillId))
                {
                    skillList.Add(skillInfo);
                }
            }
        }
        List<string> petShowList = new List<string>();
        if (skillList != null && skillList.Count > 0)
        {
            for (int i = 0; i < skillList.Count; i++)
            {
                // The display name comes from DataManager using the config's ID and the skill's
                // own level.
                var config = Common.m_Configs.GetSkillByID(skillList[i].skillId, null);
                petShowList.Add(SingletonTemplate<DataManager>.Instance.GetSkillName(config.ID, skillList[i].skillLevel));
                if (role.roleAttr.wgNomalSetting != null)
                {
                    // Both id and level must match the saved heal skill, so the same skill at
                    // another level is not preselected. The last match wins and the default is 0.
                    if (skillList[i].skillId == role.roleAttr.wgNomalSetting.autoRoleSkillHealSkillId
                     && skillList[i].skillLevel == role.roleAttr.wgNomalSetting.autoRoleSkillHealSkillLevel)
                    {
                        index = i;
                    }
                }
            }
        }
        else
        {
            petShowList.Add(LanguageUtil.GetLanguageMsgByID(40000000009));
        }
        dropDownJinLing = index;
        // Unlike the pet dropdowns, this one passes false as its third argument.
        var dropDownData = new CommonNewDropDownScreenParam(petShowList, dropDownJinLing, false, XiaLaType.ChangDu2, "dropDownJLHuiXue");
        if (dropDownScreenJinLing != null)
            dropDownScreenJinLing.Destroy();
        dropDownScreenJinLing = new CommonNewDropDownScreen(m_Ctrl.dropDownJL, dropDownData);
        dropDownScreenJinLing.Init();
        // Whether this initial selection sends a request depends on firstjl.
        OnClickDropDownItem("", index, false, "dropDownJLHuiXue");
    }

    /// <summary>
    /// Set true by OnSwitchRoleGetInfo just before it rebuilds the heal dropdown. While it is true,
    /// the initial selection sends the skill only if the role has no settings yet. When it is
    /// false, as for rebuilds from InitScreen or OnWaiGuaRole and for user picks, a selection
    /// always sends the skill and level.
    /// </summary>
    bool firstjl = false;

    /// <summary>
    /// 处理下拉列表的选中项
    /// </summary>
    private void OnClickDropDownItem(string content, int index, bool isLock, string sign)
    {
        if (sign == "dropDownSDQiCong")
        {
            dropDownSDQiCong = index;
            // The bounds check skips the placeholder entry when there are no pets, but firstQC is
            // still cleared below.
            if (petInfos.Count > index)
            {
                var petInfo = petInfos[index];
                ridePetIndex = petInfo.uniqueIndex;
                // A request goes out only for a real user pick while the ride toggle is on;
                // otherwise the pick is just remembered for when the toggle is next turned on.
                if (!firstQC)
                {
                    if (btnQiCong)
                    {
                        ClientSendProtocolMsg.SendNomalSettingHandlePet(-1, ridePetIndex, null, null, role.roleAttr.rid);
                    }
                }
            }
            firstQC = false;
        }
        if (sign == "dropDownSDZhanCong")
        {
            dropDownSDZhanCong = index;
            if (petInfos.Count > index)
            {
                var petInfo = petInfos[index];
                fightPetIndex = petInfo.uniqueIndex;
                // Same rule for the fight slot: only a non-initial pick with the toggle on sends
                // fightPetIndex.
                if (!firstZC)
                {
                    if (btnZhanCong)
                    {
                        ClientSendProtocolMsg.SendNomalSettingHandlePet(fightPetIndex, -1, null, null, role.roleAttr.rid);
                    }
                }
            }
            firstZC = false;
        }

        if (sign == "dropDownJLHuiXue")
        {
            dropDownJinLing = index;
            // When only the placeholder is shown, skillList is empty and nothing is sent.
            if (skillList != null && skillList.Count > 0)
            {
                var skillInfo = skillList[dropDownJinLing];
                if (firstjl)
                {
                    if (role.roleAttr.wgNomalSetting == null)
                    {
                        // During the initial selection after skill data arrives, the skill is sent
                        // only when the role has no stored settings, seeding the server with the
                        // first listed skill.
                        ClientSendProtocolMsg.SendNomalSettingHandleHeal(null, skillInfo.skillId, skillInfo.skillLevel, 0, 0, null, 0, null, 0, role.roleAttr.rid);
                    }
                }
                else
                {
                    ClientSendProtocolMsg.SendNomalSettingHandleHeal(null, skillInfo.skillId, skillInfo.skillLevel, 0, 0, null, 0, null, 0, role.roleAttr.rid);
                }
            }
            firstjl = false;
        }
    }

    /// <summary>
    /// 设置休息，骑宠，战宠回调
    /// </summary>
    /// <param name="response"></param>
    void OnNomalSettingHandlePet(WaiGua_NomalSettingHandlePet.response response)
    {
        if (role.roleAttr.wgNomalSetting != null)
        {
            btnQiCong = role.roleAttr.wgNomalSetting.ridePetIndex > 0;
            m_Ctrl.imgQiCong.SetActiveEx(btnQiCong);
            btnZhanCong = role.roleAttr.wgNomalSetting.fightPetIndex > 0;
            m_Ctrl.imgZhanCong.SetActiveEx(btnZhanCong);
            btnZhuanHuan = role.roleAttr.wgNomalSetting.autoChangeFightPetFlg;
            m_Ctrl.imgZhuanHuan.SetActiveEx(btnZhuanHuan);
        }
        else
        {
            m_Ctrl.imgQiCong.SetActiveEx(false);
            m_Ctrl.imgZhanCong.SetActiveEx(false);
            m_Ctrl.imgZhuanHuan.SetActiveEx(false);
        }
    }

    /// <summary>
    /// 设置支付吃经验回调
    /// </summary>
    /// <param name="response"></param>
    private void OnNomalSettingEatExpItem(WaiGua_NomalSettingEatExpItem.response response)
    {
        // Redraws the experience-item toggle from the stored flag.
        if (role.roleAttr.wgNomalSetting != null)
        {
            btnZhiHui = role.roleAttr.wgNomalSetting.autoEatExpItemFlg;
            m_Ctrl.imgZhihui.SetActiveEx(btnZhiHui);
        }
        else
        {
            m_Ctrl.imgZhihui.SetActiveEx(false);
        }
    }

    /// <summary>
    /// 设置自动吃离线丹/如意丹
    /// </summary>
    /// <param name="response"></param>
    void OnAutoEatOffLineItem(WaiGua_AutoEatOffLineItem.response response)
    {
        // This flag sits directly on roleAttr rather than in wgNomalSetting, so no settings check
        // is needed.
        btnShouHuan = role.roleAttr.autoEatOffLineItem;
        m_Ctrl.imgShouHuan.SetActiveEx(btnShouHuan);
    }

    /// <summary>
    /// Same load as InitScreen, but for the role passed in. It also rebuilds all dropdowns, which
    /// sends the saved heal skill again through the firstjl-false path.
    /// </summary>
    void OnWaiGuaRole(Role _role)
    {
        role = _role;
        if (role != null && role.roleAttr.wgNomalSetting != null)
        {
            btnQiCong = role.roleAttr.wgNomalSetting.ridePetIndex > 0;
            m_Ctrl.imgQiCong.SetActiveEx(btnQiCong);
            btnZhanCong = role.roleAttr.wgNomalSetting.fightPetIndex > 0;
            m_Ctrl.imgZhanCong.SetActiveEx(btnZhanCong);
            btnZhuanHuan = role.roleAttr.wgNomalSetting.autoChangeFightPetFlg;
            m_Ctrl.imgZhuanHuan.SetActiveEx(btnZhuanHuan);
            btnZhiHui = role.roleAttr.wgNomalSetting.autoEatExpItemFlg;
            m_Ctrl.imgZhihui.SetActiveEx(btnZhiHui);
            btnShouHuan = role.roleAttr.autoEatOffLineItem;
            m_Ctrl.imgShouHuan.SetActiveEx(btnShouHuan);
            if (m_Ctrl.btnJLbuXue != null)
            {
                btnJLbuXue = role.roleAttr.wgNomalSetting.autoRoleSkillHealFlg;
                m_Ctrl.imgJLbuXue.SetActiveEx(btnJLbuXue);
                txtJLRw = role.roleAttr.wgNomalSetting.autoRoleSkillHealRolePer;
                m_Ctrl.txtJLRw.text = txtJLRw.ToString() + "%";
                txtJLCw = role.roleAttr.wgNomalSetting.autoRoleSkillHealPetPer;
                m_Ctrl.txtJLCw.text = txtJLCw.ToString() + "%";
                btnWpbuQi = role.roleAttr.wgNomalSetting.autoItemMpFlg;
                m_Ctrl.imgWpbuQi.SetActiveEx(btnWpbuQi);
                txtWpBq = role.roleAttr.wgNomalSetting.autoItemMpPer;
                m_Ctrl.txtWpBq.text = txtWpBq.ToString();
                btnMDjbuQi = role.roleAttr.wgNomalSetting.autoUseMpItemBagFullFlg;
                m_Ctrl.imgMDjbuQi.SetActiveEx(btnMDjbuQi);
                txtMWpBq = role.roleAttr.wgNomalSetting.autoUseMpItemBagFullNum;
                m_Ctrl.txtMWpBq.text = txtMWpBq.ToString();
            }
        }
        else
        {
            m_Ctrl.imgQiCong.SetActiveEx(false);
            m_Ctrl.imgZhanCong.SetActiveEx(false);
            m_Ctrl.imgZhuanHuan.SetActiveEx(false);
            m_Ctrl.imgZhihui.SetActiveEx(false);
            m_Ctrl.imgShouHuan.SetActiveEx(false);
            if (m_Ctrl.btnJLbuXue != null)
            {
                m_Ctrl.imgJLbuXue.SetActiveEx(false);
                m_Ctrl.txtJLRw.text = "0%";
                m_Ctrl.txtJLCw.text = "0%";
                m_Ctrl.imgWpbuQi.SetActiveEx(false);
                m_Ctrl.txtWpBq.text = "0";
                m_Ctrl.imgMDjbuQi.SetActiveEx(false);
                m_Ctrl.txtMWpBq.text = "0";
            }
        }
        petInfos.Clear();
        if (role != null)
            petInfos.AddRange(role.petInfos.Values);
        ShowDepot();
        ShowDepotZC();
        if (m_Ctrl.btnJLbuXue != null)
        {
            ShowDepotJL();
        }
    }

    void OnSwitchRoleGetInfo(Role_SwitchRoleGetInfo.response response)
    {
        // The response is keyed by rid, so entries for other roles are ignored, and nothing
        // happens before a role is set.
        if(role != null && response.cmdInfo.ContainsKey(role.roleAttr.rid)){
            // Must be set before ShowDepotJL so its initial selection follows the first-load rule.
            firstjl = true;
            roleSwitchInfo = response.cmdInfo[role.roleAttr.rid];
            if (m_Ctrl.btnJLbuXue != null)
            {
                ShowDepotJL();
            }
        }
    }

    /// <summary>
    /// Handles heal-setting results only for the shown role's rid, then redraws every heal widget
    /// from the stored settings.
    /// </summary>
    void OnNomalSettingHandleHeal(WaiGua_NomalSettingHandleHeal.response response, long rid){
        if (role == null)
        {
            return;
        }
        if (role.roleAttr.rid != rid)
        {
            return;
        }
        if (m_Ctrl.btnJLbuXue != null)
        {
            btnJLbuXue = role.roleAttr.wgNomalSetting.autoRoleSkillHealFlg;
            m_Ctrl.imgJLbuXue.SetActiveEx(btnJLbuXue);
            txtJLRw = role.roleAttr.wgNomalSetting.autoRoleSkillHealRolePer;
            m_Ctrl.txtJLRw.text = txtJLRw.ToString() + "%";
            txtJLCw = role.roleAttr.wgNomalSetting.autoRoleSkillHealPetPer;
            m_Ctrl.txtJLCw.text = txtJLCw.ToString() + "%";
            btnWpbuQi = role.roleAttr.wgNomalSetting.autoItemMpFlg;
            m_Ctrl.imgWpbuQi.SetActiveEx(btnWpbuQi);
            txtWpBq = role.roleAttr.wgNomalSetting.autoItemMpPer;
            m_Ctrl.txtWpBq.text = txtWpBq.ToString();
            btnMDjbuQi = role.roleAttr.wgNomalSetting.autoUseMpItemBagFullFlg;
            m_Ctrl.imgMDjbuQi.SetActiveEx(btnMDjbuQi);
            txtMWpBq = role.roleAttr.wgNomalSetting.autoUseMpItemBagFullNum;
            m_Ctrl.txtMWpBq.text = txtMWpBq.ToString();
        }
    }

    /// <summary>
    /// Removes each EventManager listener added in InitEvent, so handlers don't run against a
    /// destroyed control.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();

        EventManager.OnWaiGuaRole.RemoveListener(OnWaiGuaRole);
        EventManager.OnClickDropDownItem.RemoveListener(OnClickDropDownItem);

        EventManager.UnRegSprotoEvent<WaiGua_NomalSettingHandlePet.response>(OnNomalSettingHandlePet);
        EventManager.UnRegSprotoEvent<WaiGua_NomalSettingEatExpItem.response>(OnNomalSettingEatExpItem);
        EventManager.UnRegSprotoEvent<WaiGua_AutoEatOffLineItem.response>(OnAutoEatOffLineItem);
        EventManager.UnRegSprotoEvent<Role_SwitchRoleGetInfo.response>(OnSwitchRoleGetInfo);
        EventManager.OnNomalSettingHandleHeal.RemoveListener(OnNomalSettingHandleHeal);
    }
}
