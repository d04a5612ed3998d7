/// <summary>
/// 战斗状态
/// </summary>
public class Battle : IState
{
    /// <summary>
    /// State id reported to the state machine; the cast ties this state to the SceneState.Battle
    /// entry.
    /// </summary>
    public int GetStateId
    {
        get { return (int)SceneState.Battle; }
    }

    /// <summary>
    /// Broadcasts battle start and opens the battle home screen in watch or fight mode. It then
    /// swaps the role UI canvas for the battle one, creates the per-battle singletons, hides the
    /// main scene and resets the world through InitBattle. BattleEnd destroys those singletons, so
    /// each battle gets fresh instances.
    /// </summary>
    public void OnEnter(StateEvent data)
    {
        UnityEngine.Debug.Log("Battle OnEnter");
        EventManager.OnBattle.BroadcastMessage(true);

        UIBattleHomeScreenParam param;
        // Spectating an online battle opens the screen in OnLineWatch mode; any other battle uses
        // the normal Battle mode.
        if (SingletonTemplate<BattleScene>.Instance.isWatchBattle)
        {
            param = new UIBattleHomeScreenParam(EUIBattleMode.OnLineWatch);
        }
        else
        {
            param = new UIBattleHomeScreenParam(EUIBattleMode.Battle);
        }


        SingletonMono<GameUIManager>.Instance.OpenUI<UIBattleHomeScreen>(param);
        SingletonMono<BattleUIMgr>.Instance.SetBattleUICanvas(true);
        SingletonMono<RoleUIMgr>.Instance.SetRoleUICanvas(false);
        SingletonTemplate<UIBattleAtcManager>.Instance.InitBattleWeaponMgr();
        //初始化战斗处理类
        SingletonTemplate<BattleHandler>.CreateInstance();
        
        SingletonTemplate<BattleEnchantMgr>.CreateInstance();

        UITool.HideMainScene();
        InitBattle();

        // Counts battles entered; OnExit uses it to run a heavy cleanup once the count reaches 50.
        BattleLogic.BattleCount++;
    }

    /// <summary>
    /// Stops main-scene activity before the fight: battle-typed coroutines, the main role's
    /// movement and navigation, and the navigate screen. It also blocks walking, switches the
    /// camera to battle mode, swaps map music for battle music and removes other players shown
    /// around the role.
    /// </summary>
    private void InitBattle()
    {
        SingletonMono<CoroutineMgr>.Instance.ClearCoroutines(EWorkType.Battle);
        Singleton<MainLogic>.Instance.m_MainRoleScript.CancleMove();
        Singleton<MainLogic>.Instance.m_MainRoleScript.CanCleNavigate();
        // CloseUI runs only when GetUI finds the navigate screen open.
        if(SingletonMono<GameUIManager>.Instance.GetUI<UINavigateScreen>()!=null)
            SingletonMono<GameUIManager>.Instance.CloseUI<UINavigateScreen>();

        // Walking stays forbidden until BattleEnd sets this back to false.
        Singleton<Role>.Instance.forbidWalk = true;
        SingletonMono<CameraMgr>.Instance.SwicthMode(CameraMode.Battle);
        SingletonMono<CameraMgr>.Instance.ExtendCamera();
        Sound.PlayImpl(SoundEnum.BATTLE_BEGIN);

        Singleton<Role>.Instance.roleBattlePos = -1;
        SingletonMono<PoolManager>.Instance.ClearGoPool();

        SingletonMono<GameMusicMgr>.Instance.PlayMapBGM(false);
        SingletonMono<GameMusicMgr>.Instance.PlayBattleBGM(true);
        SingletonTemplate<AOIHandler>.Instance.ClearAllOtherRoles();
    }

    /// <summary>
    /// Called each tick while this state is active; it only drives the sequenced battle events.
    /// </summary>
    public void OnExecute(StateEvent data)
    {
        SingletonTemplate<BattleSeqEvent>.Instance.Update();
    }

    /// <summary>
    /// Broadcasts battle end, closes battle-type UI, then tears everything down through BattleEnd
    /// before the periodic memory cleanup.
    /// </summary>
    public void OnExit(StateEvent data)
    {
        UnityEngine.Debug.Log("Battle OnExit");
        EventManager.OnBattle.BroadcastMessage(false);

        SingletonTemplate<UIRegister>.Instance.CloseUI(EUIType.Battle);
        BattleEnd();

        // Example: on the exit after the 50th entered battle the count is 50, so it resets to 0,
        // unused Unity assets are unloaded and a garbage collection is forced. This costly step
        // thus runs once per 50 battles, not on every exit.
        if (BattleLogic.BattleCount >= 50)
        {
            BattleLogic.BattleCount = 0;
            UnityEngine.Resources.UnloadUnusedAssets();
            System.GC.Collect();
        }
    }

    /// <summary>
    /// Reverses OnEnter and InitBattle. It resets BattleScene, restores the main camera with the
    /// minimap following MainLogic's flag, clears battle effects, battle UI and coroutines, lets
    /// the role walk again and swaps the music back. It then re-shows other roles, recycles effect
    /// objects and destroys the per-battle singletons.
    /// </summary>
    public void BattleEnd()
    {
        EventManager.OnEndBattle.BroadcastMessage(0);

        SingletonTemplate<BattleScene>.Instance.Reset();
        SingletonMono<CameraMgr>.Instance.SwicthMode(CameraMode.Main);

        SingletonMono<CameraMgr>.Instance.MiniCamera.SetActiveEx(Singleton<MainLogic>.Instance.isOpenMiniMap);
        SingletonMono<CameraMgr>.Instance.ExtendCamera();
        SingletonMono<BattleEffectMgr>.Instance.ClearAll();
        SingletonMono<BattleUIMgr>.Instance.ClearAll();
        Singleton<BattleLogic>.Instance.CleanCoroutineList();

        Singleton<Role>.Instance.forbidWalk = false;
        Singleton<MainLogic>.Instance.RefreshMainRole();

        SingletonMono<GameMusicMgr>.Instance.PlayBattleBGM(false);
        SingletonMono<GameMusicMgr>.Instance.PlayMapBGM(true);

        // Passes each role listed in Role.otherRoles back to the AOI handler, after InitBattle had
        // cleared them with ClearAllOtherRoles.
        foreach (var kv in Singleton<Role>.Instance.otherRoles)
        {
            SingletonTemplate<AOIHandler>.Instance.UpdateOtherRole(kv.Key, Singleton<Role>.Instance, false);
        }

        Singleton<GoManager>.Instance.ReleaseParticle();
        SingletonTemplate<BattleRolePoolMange>.Instance.hideDamgeHealGo();
        Singleton<GoManager>.Instance.recycleBattleMagicEffectGo();
        Singleton<GoManager>.Instance.recycleBattleAruaEffectGo();
        Singleton<GoManager>.Instance.recycleBattleBuffEffectGo();

        UITool.ShowHideUI(true);
        // The per-battle singletons are destroyed only after the cleanup steps above, including
        // BattleScene.Reset, have used them.
        SingletonTemplate<BattleHandler>.DestroyInstance();
        SingletonTemplate<BattleScene>.DestroyInstance();
        SingletonTemplate<BattleSeqEvent>.DestroyInstance();
        
        SingletonTemplate<BattleEnchantMgr>.DestroyInstance();
        SingletonTemplate<UIBattleAtcManager>.DestroyInstance();
        SingletonTemplate<BattleJinglingManager>.DestroyInstance();
        SingletonMono<CoroutineMgr>.Instance.ClearCoroutines(EWorkType.Battle);
    }


}
