/*
 * Plays back a recorded battle as a scene state. OnEnter loads the recording named by
 * WatchBattleStateData.path, sets up camera, music, scene fields and roles, hides the main scene
 * and calls Play. A recording that fails to load sends the state machine straight back to Gaming.
 * OnBattleSeqPlayOver schedules a delayed tick that advances count and dispatches the next
 * recorded command sequence through DoCmdSeq, and its listener on EventManager.OnBattleSeqPlayOver
 * calls it again for each following round. After the last entry a confirm box returns to Gaming,
 * and OnExit undoes the setup through BattleEnd; Stop, rePlay and PlayFast only change
 * Time.timeScale.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// State event carrying the recording file path for WatchBattle; url defaults to empty.
/// </summary>
public class WatchBattleStateData : StateEvent
{
    public string path;
    public string url;
    public WatchBattleStateData(string path, string url = "")
    {
        this.path = path;
        this.url = url;
    }
}

public class WatchBattle : IState
{
    /// <summary>
    /// Pending delayed tick from OnBattleSeqPlayOver; replaced on each call and stopped in
    /// BattleEnd.
    /// </summary>
    private Scheduler scheduler;
    private WatchBattleData battleData;
    /// <summary>
    /// Time.timeScale saved on entry and restored in OnExit.
    /// </summary>
    private float beforeTimeScale;
    BattleLogic battleLogic = Singleton<BattleLogic>.Instance;

    public int GetStateId
    {
        get
        {
            return (int)SceneState.WatchBattle;
        }
    }

    /// <summary>
    /// Playback speed used as Time.timeScale, cycled from 1 to 3 by PlayFast.
    /// </summary>
    public int fastLevel = 1;
    /// <summary>
    /// Index of the seqList entry last dispatched; Play sets it to -1 so the first tick dispatches
    /// entry 0.
    /// </summary>
    int count = 0;

    void InitBattleScene()
    {
        BattleScene battleScene = SingletonTemplate<BattleScene>.Instance;
        // A freshly constructed BattleSceneInfo is copied, so these fields hold that object's
        // defaults; only mode, turn and the flags written as literals are chosen here.
        SprotoType.BattleSceneInfo battleSceneInfo = new SprotoType.BattleSceneInfo();
        SingletonTemplate<BattleScene>.Instance.mode = BattleMode.CMD;
        battleScene.m_battleIndex = battleSceneInfo.battleIndex;
        battleScene.m_cmdTimeOut = 0;
        battleScene.m_PlayTimeOut = battleSceneInfo.playTimeOut;
        battleScene.m_turn = 1;
        battleScene.m_battleField = (BattleField)battleSceneInfo.battleField;
        battleScene.m_battleFieldTurn = (int)battleSceneInfo.battleFieldTurn;
        battleScene.m_battleFieldPower = battleSceneInfo.battleFieldPower;
        battleScene.m_isEnd = false;
        battleScene.isWatchBattle = true;
        battleScene.isWatchVideo = true;
        battleScene.battleType = battleSceneInfo.battleType;
        battleScene.initFlag = true;
        // The local role gets battle position -1, as InitBattle also sets.
        Singleton<Role>.Instance.roleBattlePos = -1;
        battleScene.m_upborderPower = (int)battleSceneInfo.upborderPower;
        battleScene.m_upborderTurn = (int)battleSceneInfo.upborderTurn;
        battleScene.m_upborderType = (BattleBorder)battleSceneInfo.upborderType;
        battleScene.m_downborderPower = (int)battleSceneInfo.downborderPower;
        battleScene.m_downborderTurn = (int)battleSceneInfo.downborderTurn;
        battleScene.m_downborderType = (BattleBorder)battleSceneInfo.downborderType;
        battleLogic.SetNowPos(battleScene);
{{
    // Sends Role_NomalHandle type 25 with extra 98; OnExit and OnConfirmResult send the same type
    // with extra 0.
    var message = new SprotoType.Role_NomalHandle.request()
    {
        type = 25,
        extra = 98,
    };
    Common.SendProtocolMsg<Protocol.Role_NomalHandle>(message, false);
}}
    }

    void InitBattleRoleInfo(int count = 0)
    {
        // The parameter shadows the count field; called with 0, this returns only when the
        // recording has no roles.
        if(count >= battleData.battleVideoRoleInfo.battleRoleInfo.Count)
        {
            return;
        }

        SprotoType.Battle_BattleRoleInfo.request req = battleData.battleVideoRoleInfo;
        MessageRouteArg notifyArg = new MessageRouteArg();
        BattleScene battleScene = SingletonTemplate<BattleScene>.Instance;
        if (notifyArg.battleNewPos == null)
        {
            notifyArg.battleNewPos = new List<long>();
        }
        // m_roleInfos is keyed by battle position and rebuilt here. A key already present gets
        // only its ready status and cached attributes updated.
        battleScene.m_roleInfos.Clear();
        notifyArg.battleNewPos.Clear();
        foreach (KeyValuePair<long, SprotoType.BattleRoleInfo> kvp in req.battleRoleInfo)
        {
            long key = kvp.Key;
            if (battleScene.m_roleInfos.ContainsKey(key))
            {
                if (kvp.Value.HasReadyStatus)
                {
                    battleScene.m_roleInfos[key].readyStatus = kvp.Value.readyStatus;
                }
                if (kvp.Value.HasRoleAttr && battleScene.m_battleRoleGo.ContainsKey(key))
                {
                    battleScene.m_battleRoleGo[key].GetComponent<RoleBattleEvent>().CacheRoleInfo(kvp.Value);
                }
                continue;
            }
            if (notifyArg.battleNewPos == null)
            {
                notifyArg.battleNewPos = new List<long>();
            }
            // A new role is built from the recorded info, stored by its battle position and
            // created in the scene. A null result skips this, but the info is still recorded in
            // m_callBattleRoleInfos.
            Role battleRole = Singleton<BattleLogic>.Instance.NewRoleFromBattleRoleInfo(kvp.Value);
            if (battleRole != null)
            {
                battleScene.m_roleInfos.Add(battleRole.roleBattlePos, battleRole);
                notifyArg.battleNewPos.Add(key);
                Singleton<BattleLogic>.Instance.CreateBattleRole(battleRole);
            }
            if (!battleScene.m_callBattleRoleInfos.ContainsKey(key))
            {
                battleScene.m_callBattleRoleInfos.Add(kvp.Key, kvp.Value);
            }
        }
    }

    public void DisableLoopBattle()
    {
        // Sends an empty Role_UnLoopBattle request.
        Common.SendProtocolMsg<Protocol.Role_UnLoopBattle>(new SprotoType.Role_UnLoopBattle.request() { }, false);
    }

    public void HideMainScene()
    {
        SingletonMono<GameUIManager>.Instance.CloseUI<UIHomeScreen>();
        Singleton<MapLogic>.Instance.ShowMapBuildWarp(false);
        Singleton<MainLogic>.Instance.SetAllRoleActive(false);
    }

    public void OnEnter(StateEvent data)
    {
        Debug.Log("WatchBattle OnEnter");
        // The listener is registered before loading, so the failure path below must remove it
        // again.
        EventManager.OnBattleSeqPlayOver.AddEventListener(OnBattleSeqPlayOver);
        WatchBattleStateData watchBattleStateData = data as WatchBattleStateData;
        // LoadData returns null for an empty path or unreadable JSON.
        battleData = SingletonTemplate<WatchBattleUtillty>.Instance.LoadData(watchBattleStateData?.path);
        if (battleData == null)
        {
            EventManager.OnBattleSeqPlayOver.RemoveListener(OnBattleSeqPlayOver);
            SingletonTemplate<StateMachine>.Instance.ChangeState<Gaming>();
            return;
        }
        // Saved before Play changes the time scale.
        beforeTimeScale = Time.timeScale;
        count = 0;
        SingletonTemplate<UIBattleAtcManager>.Instance.InitBattleWeaponMgr();
        SingletonMono<GameUIManager>.Instance.OpenUI<UIBattleHomeScreen>(new UIBattleHomeScreenParam(EUIBattleMode.Watch), true);
        SingletonMono<BattleUIMgr>.Instance.SetBattleUICanvas(true);
        SingletonMono<RoleUIMgr>.Instance.SetRoleUICanvas(false);
        SingletonTemplate<BattleHandler>.CreateInstance();
        SingletonTemplate<BattleHandler>.Instance.IsPlayOver = true;
        DisableLoopBattle();
        // InitBattle runs before InitBattleScene and InitBattleRoleInfo, so coroutines, the object
        // pool and other roles are cleared before battle roles are created.
        InitBattle();
        InitBattleScene();
        InitBattleRoleInfo(0);
        HideMainScene();
        EventManager.OnInitWatchBattle.BroadcastMessage(0);
        // Starts the tick loop; nothing is dispatched until the first delay expires.
        Play();
    }
    
    void InitBattle()
    {
        SingletonMono<CoroutineMgr>.Instance.ClearCoroutines(EWorkType.Battle);
        Singleton<MainLogic>.Instance.m_MainRoleScript.CancleMove(true);
        JoystickEvent.StopMove();
        Singleton<Role>.Instance.forbidWalk = true;
        SingletonMono<CameraMgr>.Instance.SwicthMode(CameraMode.Battle);
        SingletonMono<CameraMgr>.Instance.ExtendCamera();
        Sound.PlayImpl(SoundEnum.BATTLE_BEGIN);
        Singleton<Role>.Instance.roleBattlePos = -1;
        SingletonMono<PoolManager>.Instance.ClearGoPool();
        SingletonMono<GameMusicMgr>.Instance.PlayMapBGM(false);
        SingletonMono<GameMusicMgr>.Instance.PlayBattleBGM(true);
        SingletonTemplate<AOIHandler>.Instance.ClearAllOtherRoles(true, true);
    }

    void DoCmdSeq(SprotoType.Battle_BattleCmdSeq.request req)
    {
        BattleScene battleScene = SingletonTemplate<BattleScene>.Instance;
        // The queued attack sequence is cleared only when the entry carries a new battleSeq.
        if (req.battleSeq != null)
        {
            battleScene.m_BattleAttackSeq.Clear();
            SingletonTemplate<BattleSeqDispatch>.Instance.Dispatch(req.battleSeq);
        }
        if (req.HasPlayTimeOut)
        {
            battleScene.m_PlayTimeOut = req.playTimeOut;
        }
        // Turn starts at 1 in InitBattleScene, so the broadcast after the first entry carries turn
        // 2.
        battleScene.m_turn++;
        SingletonTemplate<BattleHandler>.Instance.BattleSeqResponse();
        SingletonTemplate<BattleScene>.Instance.mode = BattleMode.PLAY;
        EventManager.OnUpdateBattleCmdSeq.BroadcastMessage(req, (int)battleScene.m_turn, true);
    }

    public void Stop()
    {
        // A time scale of 0 pauses the replay; rePlay restores fastLevel.
        Time.timeScale = 0;
    }

    public void rePlay()
    {
        Time.timeScale = fastLevel;
    }

    public void Play()
    {
        Time.timeScale = fastLevel;
        // count -1 makes the call below schedule entry 0. With an empty seqList it opens the end
        // dialog at once, since 0 >= 0.
        count = -1;
        OnBattleSeqPlayOver();
    }

    public void PlayFast()
    {
        // Cycles 1, 2, 3, then back to 1.
        fastLevel = fastLevel+1 > 3 ? 1 : fastLevel+1;
        Time.timeScale = fastLevel;
    }

    SprotoType.BattleRoleInfo GetBattleRoleInfo(int turn , int rolePos)
    {
        // Linear search of one turn's snapshot by role position. Returns null when there is no
        // per-turn data, the turn index is out of range, or no role matches.
        if(battleData.battleVideoTurnRoleInfo != null && battleData.battleVideoTurnRoleInfo.Count > turn)
        {
            foreach (var battleRoleInfo in battleData.battleVideoTurnRoleInfo[turn])
            {
                if(battleRoleInfo.rolePos == rolePos)
                {
                    return battleRoleInfo;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// 是否是旧版录像数据触发的回合数据更新
    /// </summary>
    public bool isOldBattleUpdate()
    {
        return battleData.battleVideoTurnRoleInfo == null;
    }

    void updateRoleTurnData()
    {
        if(count > 0)
        {
            // The snapshot used is the one before the entry about to run: count 2 reads
            // battleVideoTurnRoleInfo[1], and count 0 reads nothing.
            int turn = count - 1;
            if (battleData.battleVideoTurnRoleInfo != null && battleData.battleVideoTurnRoleInfo.Count > turn)
            {
                if (SingletonTemplate<BattleScene>.Instance.m_battleRoleGo != null)
                {
                    RoleBattleEvent battleEvent;
                    SprotoType.BattleRoleInfo battleRoleInfo;
                    // Each role object is matched by its battle position key; roles with no
                    // snapshot in that turn are left as they are.
                    foreach (var item in SingletonTemplate<BattleScene>.Instance.m_battleRoleGo)
                    {
                        battleEvent = item.Value.GetComponent<RoleBattleEvent>();
                        battleRoleInfo = GetBattleRoleInfo(turn, (int)item.Key);
                        if(battleRoleInfo != null)
                        {
                            battleEvent.CacheRoleInfo(battleRoleInfo);
                            battleEvent.UpdateCacheRoleInfo();
                            battleEvent.SubRoleBuffTurn(true);
                        }
                    }
                }
                Debug.LogError("更新录像回合角色数据");
            }
        }
    }

    void OnBattleSeqPlayOver()
    {
        // The command timeout is set 3 seconds past TimeUtil.UnifiedStandardTimeSeconds, and the
        // mode returns to CMD while the next tick waits.
        SingletonTemplate<BattleScene>.Instance.m_cmdTimeOut = SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds + 3;
        SingletonTemplate<BattleScene>.Instance.mode = BattleMode.CMD;
        EventManager.OnBattleCmdBegin.BroadcastMessage();

        // count is the last dispatched index. With 4 entries, the call after dispatching index 3
        // sees 4 >= 4 and opens the confirm box.
        if ((count + 1) >= battleData.seqList.Count)
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(33465), OnConfirmResult, true), true);
        }
        else
        {
            // Any earlier pending tick is stopped, so only one delay is active.
            if (scheduler != null)
            {
                scheduler.StopScheduler();
            }
            scheduler = Scheduler.DaleyScheduler(3.0f, () =>
            {
                // count advances and the entry is dispatched only when no attack sequence is
                // queued; otherwise the tick is scheduled again.
                if(SingletonTemplate<BattleScene>.Instance.m_BattleAttackSeq.Count == 0)
                {
                    // count must advance before updateRoleTurnData and the seqList read, because
                    // both use the new index.
                    count++;
                    updateRoleTurnData();
                    SprotoType.Battle_BattleCmdSeq.request battleCmdSeq = battleData.seqList[count];
                    DoCmdSeq(battleCmdSeq);
                }
                else
                {
                    OnBattleSeqPlayOver();
                }
            });
        }
    }

    void OnConfirmResult(EResult result)
    {
        // The dialog result is not checked; any answer returns to Gaming and sends the extra 0
        // notice.
        SingletonTemplate<StateMachine>.Instance.ChangeState<Gaming>();
        {{
            var message = new SprotoType.Role_NomalHandle.request()
            {
                type = 25,
                extra = 0,
            };
            Common.SendProtocolMsg<Protocol.Role_NomalHandle>(message, false);
        }}
    }

    public void OnExecute(StateEvent data)
    {
        // BattleSeqEvent advances each time the state machine executes this state.
        SingletonTemplate<BattleSeqEvent>.Instance.Update();
    }

    void ShowMainScene()
    {
        SingletonMono<GameUIManager>.Instance.OpenUI<UIHomeScreen>(null, true);
        Singleton<MapLogic>.Instance.ShowMapBuildWarp(true);
        Singleton<MainLogic>.Instance.SetAllRoleActive(true);
    }

    void BattleEnd()
    {
        // The tick is stopped first so a pending delay cannot dispatch into a scene that is being
        // reset.
        if (scheduler != null)
        {
            scheduler.StopScheduler();
            scheduler = null;
        }
        EventManager.OnBattleSeqPlayOver.RemoveListener(OnBattleSeqPlayOver);
        // The scene is reset before its singleton is destroyed below.
        SingletonTemplate<BattleScene>.Instance.Reset();
        SingletonMono<CameraMgr>.Instance.SwicthMode(CameraMode.Main);
        SingletonMono<CameraMgr>.Instance.MiniCamera.SetActiveEx(Singleton<MainLogic>.Instance.isOpenMiniMap);
        SingletonMono<CameraMgr>.Instance.ExtendCamera();
        SingletonMono<BattleEffectMgr>.Instance.ClearAll();
        Common.HideCountDown();
        SingletonTemplate<BattleHandler>.DestroyInstance();
        SingletonTemplate<BattleScene>.DestroyInstance();
        ShowMainScene();
        Singleton<Role>.Instance.forbidWalk = false;
        Singleton<MainLogic>.Instance.RefreshMainRole();
        SingletonMono<GameMusicMgr>.Instance.PlayBattleBGM(false);
        SingletonMono<GameMusicMgr>.Instance.PlayMapBGM(true);
        // Each role in the local role's otherRoles is passed back to the AOI handler.
        foreach (KeyValuePair<long, Role> kvp in Singleton<Role>.Instance.otherRoles)
        {
            SingletonTemplate<AOIHandler>.Instance.UpdateOtherRole(kvp.Key, Singleton<Role>.Instance);
        }
        Singleton<GoManager>.Instance.ReleaseParticle();
        SingletonTemplate<BattleRolePoolMange>.Instance.hideDamgeHealGo();
        Singleton<GoManager>.Instance.recycleBattleMagicEffectGo(true);
        Singleton<GoManager>.Instance.recycleBattleAruaEffectGo(true);
        Singleton<GoManager>.Instance.recycleBattleBuffEffectGo(true);
        SingletonTemplate<BattleHandler>.DestroyInstance();
        SingletonTemplate<BattleScene>.DestroyInstance();
        SingletonTemplate<BattleSeqEvent>.DestroyInstance();
        SingletonTemplate<BattleEnchantMgr>.DestroyInstance();
        SingletonTemplate<UIBattleAtcManager>.DestroyInstance();
        SingletonTemplate<BattleJinglingManager>.DestroyInstance();
        EventManager.OnEndWatchBattle.BroadcastMessage(0);
    }

    public void OnExit(StateEvent data)
    {
        Debug.Log("watchbattle OnExit");
        // OnEnter left at once without a recording, so there is nothing to end.
        if (battleData == null)
        {
            return;
        }
{{
    var message = new SprotoType.Role_NomalHandle.request()
    {
        type = 25,
        extra = 0,
    };
    Common.SendProtocolMsg<Protocol.Role_NomalHandle>(message, false);
}}
        // Time scale and idle status are restored here only when a delay was scheduled, which
        // needs at least one seqList entry.
        if (scheduler != null)
        {
            scheduler.StopScheduler();
            Time.timeScale = beforeTimeScale;
            Singleton<Role>.Instance.roleAttr.status = (long)RoleStatus.ROLE_STATUS_IDLE;
        }
        // The recording's lists are emptied before BattleEnd tears the scene down;
        // battleVideoTurnRoleInfo may be null.
        battleData.seqList.Clear();
        battleData.battleVideoTurnRoleInfo?.Clear();
        battleData.battleVideoRoleInfo.clear();
        BattleEnd();
        SingletonTemplate<UIRegister>.Instance.CloseUI(EUIType.Battle);
    }
}

public class WatchBattleData
{
    /// <summary>
    /// Recorded command sequences in playback order, indexed by WatchBattle.count.
    /// </summary>
    public List<SprotoType.Battle_BattleCmdSeq.request> seqList = new List<SprotoType.Battle_BattleCmdSeq.request>();
    /// <summary>
    /// Initial role set, read by InitBattleRoleInfo when the replay starts.
    /// </summary>
    public SprotoType.Battle_BattleRoleInfo.request battleVideoRoleInfo;
    /// <summary>
    /// Per-turn role snapshots; may be null, and WatchBattle checks for that before use.
    /// </summary>
    public List<List<SprotoType.BattleRoleInfo>> battleVideoTurnRoleInfo;
}
