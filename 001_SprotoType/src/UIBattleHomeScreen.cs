/*
 * Runs the root battle HUD: it builds the sub-screens for its mode and routes battle messages to
 * them. Battle mode gets the command and function panels, the watch modes get the watch bar, and
 * the round, field and status panels are built in every mode. When a command phase begins for the
 * logged-in role, showControlWin records the controlled rid in BattleHandler and offers either the
 * role's command panel or the pet's skill picker. When the server's command sequence starts,
 * BattleSeqResponse closes every picker and the panel. OnInit relies on m_Ctrl, which
 * OnLoadSuccessed binds.
 */
using Data;
using DG.Tweening;
using SprotoType;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIBattleHomeScreen : ScreenBase
{
    private UIBattleHomeCtrl m_Ctrl;
    /// <summary>
    /// cmdScreen and battleFuncScreen exist only in Battle mode, and watchBattleFuncScreen only in
    /// the watch modes. The null-conditional calls below rely on this.
    /// </summary>
    private UIBattleCmdScreen cmdScreen;
    private UIBattleRoundScreen roundScreen;
    private UIBattleFuncScreen battleFuncScreen;
    private UIWatchBattleFuncScreen watchBattleFuncScreen;
    private UIBattleHomeScreenParam m_Param;
    
    public UIBattleHomeScreen(ScreenParameter parameter) : base("UIBattleHome", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIBattleHomeCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// Writes fixed sprites into huanPi.images 0 to 47 and 50 to 52, leaving 48 and 49 as the
    /// prefab has them, so the list needs at least 53 entries.
    /// </summary>
    private void OnHuanPi()
    {
        var atlas = SingletonTemplate<UIAtlasManager>.Instance;
        m_Ctrl.huanPi.images[0].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "btn_28");
        m_Ctrl.huanPi.images[1].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[2].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_chongwu_anse");
        m_Ctrl.huanPi.images[3].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_vs2");
        m_Ctrl.huanPi.images[4].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "btn_95");
        m_Ctrl.huanPi.images[5].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "lxbs_1");
        m_Ctrl.huanPi.images[6].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "btn_93");
        m_Ctrl.huanPi.images[7].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "btn-93");
        m_Ctrl.huanPi.images[8].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_xinkuang");
        m_Ctrl.huanPi.images[9].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_shitoudi-1");
        m_Ctrl.huanPi.images[10].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_shitoudi-2");
        m_Ctrl.huanPi.images[11].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_langyabang-2");
        m_Ctrl.huanPi.images[12].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_langyabang-1");
        m_Ctrl.huanPi.images[13].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_shitoudi-1");
        m_Ctrl.huanPi.images[14].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_shitoudi-2");
        m_Ctrl.huanPi.images[15].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_fashu-2");
        m_Ctrl.huanPi.images[16].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_fashu-1");
        m_Ctrl.huanPi.images[17].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_shitoudi-1");
        m_Ctrl.huanPi.images[18].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_shitoudi-2");
        m_Ctrl.huanPi.images[19].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_zhuabo");
        m_Ctrl.huanPi.images[20].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_zhuabo2");
        m_Ctrl.huanPi.images[21].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_shitoudi-1");
        m_Ctrl.huanPi.images[22].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_shitoudi-2");
        m_Ctrl.huanPi.images[23].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_beibao-2");
        m_Ctrl.huanPi.images[24].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_beibao-1");
        m_Ctrl.huanPi.images[25].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_shitoudi-1");
        m_Ctrl.huanPi.images[26].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_shitoudi-2");
        m_Ctrl.huanPi.images[27].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_fangyu-2");
        m_Ctrl.huanPi.images[28].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_fangyu-1");
        m_Ctrl.huanPi.images[29].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_shitoudi-1");
        m_Ctrl.huanPi.images[30].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_shitoudi-2");
        m_Ctrl.huanPi.images[31].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_huanchong-2");
        m_Ctrl.huanPi.images[32].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_huanchong");
        m_Ctrl.huanPi.images[33].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_shitoudi-1");
        m_Ctrl.huanPi.images[34].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_shitoudi-2");
        m_Ctrl.huanPi.images[35].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_taopao-1");
        m_Ctrl.huanPi.images[36].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_taopao-2");
        m_Ctrl.huanPi.images[37].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_zhuangshi-tiao");
        m_Ctrl.huanPi.images[38].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_zhuangshi-tiao");
        m_Ctrl.huanPi.images[39].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "ee_di");
        m_Ctrl.huanPi.images[40].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_daojishi_3");
        m_Ctrl.huanPi.images[41].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_jineng-kuang");
        m_Ctrl.huanPi.images[42].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_zhaungtai-ren2");
        m_Ctrl.huanPi.images[43].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_jineng-kuang");
        m_Ctrl.huanPi.images[44].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_zhaungtai-chongwu2");
        m_Ctrl.huanPi.images[45].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "dipan");
        m_Ctrl.huanPi.images[46].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img-cilun");
        m_Ctrl.huanPi.images[47].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img-cilun");
        m_Ctrl.huanPi.images[50].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_changtiao-di");
        m_Ctrl.huanPi.images[51].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "img_changtiao-di2");
        m_Ctrl.huanPi.images[52].image.sprite = atlas.LoadUISpriteFromAbAssetBundle(atlas.GetABName("uispr_battlehome"), "btn-93");

        // An animation prefab is placed under trans and made its first sibling, which in Unity UI
        // draws it behind the other children.
        GameObject go = UnityEngine.Object.Instantiate(atlas.LoadUIObjFromAbAssetBundle(atlas.GetABName("uispr_animation"), "uispr_cancel"), m_Ctrl.trans);
        if (go != null)
        {
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
            go.transform.SetAsFirstSibling();
            go.SetActive(true);
        }
    }

    protected override void OnInit()
    {
        base.OnInit();

        // The screen must be opened with a UIBattleHomeScreenParam, because every mode check reads
        // it.
        m_Param = param as UIBattleHomeScreenParam;
     
        // The clan-war widgets start hidden. They are shown below on a manor fight map, or when a
        // manor fight status message arrives; teams stays hidden here.
        m_Ctrl.ClanWars.SetActiveEx(false);
        m_Ctrl.familyImg.SetActiveEx(false);
        m_Ctrl.teams.SetActive(false);
        
        // Only Battle mode listens for scene-entry and command-sent events and shows the guild
        // names.
        if (m_Param.battleMode == EUIBattleMode.Battle)
        {
            RegisterFEvent(EventManager.OnEnterBattleSceneComplate.Register(OnEnterBattleSceneComplate));
            RegisterFEvent(EventManager.OnSendBattleCmdComplateForUI.Register(OnSendBattleCmdComplateForUI));
            
            showManorFightGuildName();
        }

        // These four registrations are made in every mode, and OnClose undoes all four.
        MessageRoute.Reg(typeof(Battle_BattleCmdSeq.request), BattleSeqResponse);
        MessageRoute.Reg(typeof(Battle_BattleCmdBegin.request), BattleCmdBeginResponse);
        EventManager.RegSprotoEvent<NewManor_SendManorFightStatus.request>(OnSendManorFightStatus);
        EventManager.showControlWin.AddEventListener(showControlWinByEvent);
        InitEvent();
        
        InitScreen();

        if (Singleton<MapLogic>.Instance.isManorFightMap(Singleton<Role>.Instance.roleAttr.map))
        {
            m_Ctrl.ClanWars.SetActiveEx(true);
            m_Ctrl.familyImg.SetActiveEx(true);
            // Clearing the listeners first keeps a single click handler, as OnSendManorFightStatus
            // also does.
            m_Ctrl.ClanWars.onClick.RemoveAllListeners();
            m_Ctrl.ClanWars.onClick.AddListener(() =>
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIClanWarsNumScreen>();
            });
        }
    }


    private void showManorFightGuildName()
    {
        // true gives the left side's guild name, and false the right side's.
        m_Ctrl.txtLeft.text = Singleton<BattleLogic>.Instance.GetSideGuildNameOnlyByManorWar(true);
        m_Ctrl.txtRight.text = Singleton<BattleLogic>.Instance.GetSideGuildNameOnlyByManorWar(false);
    }

    private void InitScreen()
    {
        // The command and function panels are visible only in Battle mode, and the watch bar only
        // in Watch or OnLineWatch. The round, field and status panels are built in every mode, and
        // the last-skill panel only outside watch.
        m_Ctrl.funcCtrl.SetActiveEx(m_Param.battleMode == EUIBattleMode.Battle);
        m_Ctrl.battleCmdCtrl.SetActiveEx(m_Param.battleMode == EUIBattleMode.Battle);
        bool isWatch = m_Param.battleMode == EUIBattleMode.Watch || m_Param.battleMode == EUIBattleMode.OnLineWatch;
        m_Ctrl.watchFuncCtrl.SetActiveEx(isWatch);
        m_Ctrl.battleLastSkillCtrl.SetActiveEx(m_Param.battleMode == EUIBattleMode.Battle&&!isWatch);
        roundScreen = CreateSubScreen<UIBattleRoundScreen>(m_Ctrl.battleRoundCtrl);
        if (m_Param.battleMode == EUIBattleMode.Battle)
        {
            cmdScreen = CreateSubScreen<UIBattleCmdScreen>(m_Ctrl.battleCmdCtrl);
            battleFuncScreen = CreateSubScreen<UIBattleFuncScreen>(m_Ctrl.funcCtrl);
        }
        else
        {
            // The watch bar is told whether this is OnLineWatch.
            watchBattleFuncScreen = CreateSubScreen<UIWatchBattleFuncScreen>(m_Ctrl.watchFuncCtrl,new UIWatchBattleFuncScreenParam( m_Param.battleMode == EUIBattleMode.OnLineWatch));
        }
        CreateSubScreen<UIBattleFieldScreen>(m_Ctrl.battleFieldCtrl);
        if (!isWatch)
        {
            CreateSubScreen<UIBattleLastSkillScreen>(m_Ctrl.battleLastSkillCtrl);
        }
        CreateSubScreen<UIBattleStautsScreen>(m_Ctrl.stautsCtrl);
    }

    /// <summary>
    /// Counts the player roles in the battle whose rid belongs to a character logged in on this
    /// client. With two or more, the team screen is opened, or re-shown by event if it already
    /// exists. With one or none nothing happens, so an open team screen is not hidden here.
    /// </summary>
    private void ShowTeam()//展示队伍
    {
        int numbers = 0;
        foreach (var item in SingletonTemplate<BattleScene>.Instance.m_roleInfos)
        {
            if (item.Value.roleAttr.roleType == (int)RoleType.ROLE && Role.hadLoginRid.ContainsKey(item.Value.roleAttr.rid))
            {
                numbers++;
            }
        }

        if (numbers > 1)
        {
            if (SingletonMono<GameUIManager>.Instance.GetUI<UIBattleTeamScreen>() == null)
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIBattleTeamScreen>();
            }
            else
            {
                EventManager.UIBattleTeamHideOrOpen.BroadcastMessage(true);
            }
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
        
        MessageRoute.UnReg(typeof(Battle_BattleCmdSeq.request), BattleSeqResponse);
        MessageRoute.UnReg(typeof(Battle_BattleCmdBegin.request), BattleCmdBeginResponse);
        EventManager.UnRegSprotoEvent<NewManor_SendManorFightStatus.request>(OnSendManorFightStatus);
        EventManager.showControlWin.RemoveListener(showControlWinByEvent);
        // The same guide ids as UIBattleCmdScreen.BattleSeqResponse are withdrawn when the screen
        // closes.
        EventManager.OnUndoUIGuide.BroadcastMessage(new List<int>() { 4014, 4015, 4020, 4021, 4028, 4041 });
    }

    /// <summary>
    /// Called by UIBattleFuncScreen, which is created only in Battle mode, so cmdScreen is already
    /// set by then.
    /// </summary>
    public void HideCmdScreen()
    {
        cmdScreen.Hide();
    }

    public void BattleCmdBeginResponse(MessageRouteArg arg)
    {
        // Only a command begin for the logged-in role is acted on, and the team panel is refreshed
        // after the control window.
        if(arg==null || arg.rid != Role.curLoginRid)
            return;

        showControlWin(arg.canSendRole, arg.canSendPet, Role.curLoginRid);
        ShowTeam();
    }

    public void showControlWinByEvent(MessageRouteArg arg)
    {
        // Unlike BattleCmdBeginResponse, there is no rid filter, so whatever rid the event carries
        // becomes the controlled rid; arg must not be null.
        showControlWin(arg.canSendRole, arg.canSendPet, arg.rid);
    }

    /// <summary>
    /// Records the controlled rid, then offers the role's command panel if the role may act, or
    /// else the pet's skill picker if the pet may act; an auto-battling role gets neither. Example:
    /// canSendRole false, canSendPet true and isAuto 0 open the pet picker with its last skill
    /// preselected and broadcast BattleCmdBegin(false, true). BattleCmdBeginResponse is then
    /// rebroadcast with the same three values.
    /// </summary>
    void showControlWin(bool canSendRole,bool canSendPet,long _rid)
    {
        SingletonTemplate<BattleHandler>.Instance.m_NowConTrolRid = _rid;
        // Hidden first, so the panel stays closed whenever neither branch reopens it.
        m_Ctrl.battleCmdCtrl.SetActiveEx(false);

        if (canSendRole && MultiDataMgr<Role>.GetEx(_rid).roleAttr.isAuto == 0)
        {
            if (cmdScreen == null)
            {
                // A watch screen has no command panel: nothing is offered or broadcast.
                return;
            }
            // m_rid is set before the broadcast because UIBattleCmdScreen.BattleCmdBegin reads the
            // stored last command by m_rid.
            cmdScreen.m_rid = _rid;
            m_Ctrl.battleCmdCtrl.SetActiveEx(true);
            EventManager.BattleCmdBegin.BroadcastMessage(true, false);
        }
        else if (canSendPet && MultiDataMgr<Role>.GetEx(_rid).roleAttr.isAuto == 0)
        {
            var nPetId = Singleton<BattleLogic>.Instance.GetBattleNoByRid(_rid, RoleType.PET);
            var petSkillInfos = SingletonTemplate<BattleScene>.Instance.m_roleInfos[nPetId].roleAttr.skills;
            // Pets get no skill-limit list.
            SingletonMono<GameUIManager>.Instance.OpenUI<UIBattleSelectSkillScreen>(new UIBattleSelectSkillScreenParam(RoleType.PET, petSkillInfos, null, true, _rid));
            EventManager.BattleCmdBegin.BroadcastMessage(false, true);
        }

        var param = new MessageRouteArg();
        param.rid = _rid;
        param.canSendRole = canSendRole;
        param.canSendPet = canSendPet;
        EventManager.BattleCmdBeginResponse.BroadcastMessage(param);
    }

    private void OnSendManorFightStatus(NewManor_SendManorFightStatus.request request)
    {
        // The request content is not read; its arrival alone shows the clan-war widgets.
        m_Ctrl.ClanWars.SetActiveEx(true);
        m_Ctrl.familyImg.SetActiveEx(true);
        
        m_Ctrl.ClanWars.onClick.RemoveAllListeners();
        m_Ctrl.ClanWars.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIClanWarsNumScreen>();
        });
    }

    public void BattleSeqResponse(MessageRouteArg arg)
    {
        // When the server sequence starts for the logged-in role, every picker, the team panel,
        // the target arrows and the command panel are closed.
        if (arg == null || arg.rid != Role.curLoginRid)
            return;
        
        SingletonMono<GameUIManager>.Instance.CloseUI<UIBattleCmdSelectPromptScreen>();
        SingletonMono<GameUIManager>.Instance.CloseUI<UIBattleRoleInfoScreen>();
        SingletonMono<GameUIManager>.Instance.CloseUI<UIBattleSelectItemScreen>();
        SingletonMono<GameUIManager>.Instance.CloseUI<UIBattleSelectSkillScreen>();
        SingletonMono<GameUIManager>.Instance.CloseUI<UIBattleSelectRideScreen>();
        EventManager.UIBattleTeamHideOrOpen.BroadcastMessage(false);
        SingletonTemplate<BattleHandler>.Instance.HideAllTargetEffect();
        cmdScreen?.Hide();
    }
    private void OnSendBattleCmdComplateForUI(long _rid, RoleType roleType)
    {
        // Only a role command closes the panel; after a pet command the panel stays as it is.
        if (roleType == RoleType.ROLE)
        {
            cmdScreen?.Hide();
        }
    }
    /// <summary>
    /// After the scene loads in command mode, this offers the role panel if the role can still send
    /// and is not auto. Otherwise, if the pet can send, it opens the pet skill picker without
    /// preselection. ShowTeam runs in every case.
    /// </summary>
    private void OnEnterBattleSceneComplate(long _rid)
    {
        if (m_Param.battleMode == EUIBattleMode.Battle)
        {
            var roleId = Singleton<BattleLogic>.Instance.GetBattleNoByRid(_rid, RoleType.ROLE);
            var nPetId = Singleton<BattleLogic>.Instance.GetBattleNoByRid(_rid, RoleType.PET);
            if (SingletonTemplate<BattleScene>.Instance.mode == BattleMode.CMD)
            {
                bool nRoleHadCmd = Singleton<BattleLogic>.Instance.GetRoleCanSendCmd(roleId);
                bool nPetHadCmd = Singleton<BattleLogic>.Instance.GetRoleCanSendCmd(nPetId);

                // Show calls ResetCmdButton, so a reopened panel starts with no toggle ticked.
                cmdScreen.Hide();
                if (nRoleHadCmd && MultiDataMgr<Role>.GetEx(_rid).roleAttr.isAuto == 0)
                {
                    cmdScreen.m_rid = _rid;
                    cmdScreen.Show();
                }
                else
                {
                    cmdScreen.Hide();
                    if (nPetHadCmd && MultiDataMgr<Role>.GetEx(_rid).roleAttr.isAuto == 0)
                    {
                        var petSkillInfos = SingletonTemplate<BattleScene>.Instance.m_roleInfos[nPetId].roleAttr.skills;
                        SingletonMono<GameUIManager>.Instance.OpenUI<UIBattleSelectSkillScreen>(new UIBattleSelectSkillScreenParam(RoleType.PET, petSkillInfos, null, false, _rid));
                    }
                }
            }
        }
        else
        {
            cmdScreen.Hide();
        }

        ShowTeam();
    }

    private void InitEvent()
    {
        // Config entry wgFunctionOpen with showFlg set picks UINewSwitchRoleScreen; a false flag
        // or a missing entry opens UISwitchRoleScreen.
        m_Ctrl.btnSwitch.onClick.AddListener(() =>
        {
            var item = Common.m_Configs.GetUiManagerByID("wgFunctionOpen");
            if (item != null)
            {
                if (item.showFlg)
                {
                    SingletonMono<GameUIManager>.Instance.OpenUI<UINewSwitchRoleScreen>();
                }
                else
                {
                    SingletonMono<GameUIManager>.Instance.OpenUI<UISwitchRoleScreen>();
                }
            }
            else
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UISwitchRoleScreen>();
            }
        });
    }
}
