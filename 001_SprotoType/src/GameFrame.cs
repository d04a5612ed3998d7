/*
 * A singleton component that boots the game and drives its per-frame services. Init loads configs
 * if they are absent, disables Unity logging, records the app version, and sets a windowed
 * resolution. It then creates the music manager, instantiates four UI manager prefabs, and
 * schedules a random announcement. The update callbacks tick time, the task queue, the state
 * machine, asset bundles and role UI. LateUpdate also turns raw keyboard and mouse input into
 * EventManager broadcasts, and scroll input adjusts stored camera zoom values. A pause longer than
 * 60 seconds switches the state machine to a logout state, and quitting tears down singletons and
 * unloads assets.
 */
using System;
using UnityEngine;

public class GameFrame : SingletonMono<GameFrame>
{   //一键登陆
    public static bool noLimitLogin = false;
    public static string noLimitCode = "";

    public GameObject GameUIMgr;//gui
    public GameObject hUDMgr;//hud
    public GameObject roleUIMgr;
    public GameObject battleUIMgr;

    private const string IOS_NowVersion = "1.0.5";
    /// <summary>
    /// 游戏App版本
    /// </summary>
    public string AppVersion { get; private set; }

    private float pauseTime;
    private bool m_AnyKeyLastFrame;

    private Scheduler m_Scheduler;
    public override void Init()
    {
        if (Common.m_Configs == null)
            Common.InitConfigsData(true);

        // Turns off Debug logging from here on, including for the managers created below.
        Debug.unityLogger.logEnabled = false;

        InitAppVersion();
        // The last argument false means windowed rather than full screen.
        UnityEngine.Screen.SetResolution(1366, 768, false);//初始分辨率 获得屏幕大小
        SingletonMono<GameMusicMgr>.CreateInstance();
        InitUI();
        InitAnncounce(7200);
    }
    public void InitAnncounce(float delay)
    {
        // Stops any earlier scheduler so that only one announcement is pending at a time.
        if (m_Scheduler != null)
        {
            m_Scheduler.StopScheduler();
        }
        m_Scheduler = Scheduler.DaleyScheduler(delay, AnncounceHandle);
    }
    /// <summary>
    /// 随机发布宣传公告
    /// </summary>
    private void AnncounceHandle()
    {
        string message = SingletonTemplate<DataManager>.Instance.getRanAnnounceStr();
        // A null or empty message is not broadcast.
        if (!string.IsNullOrEmpty(message))
        {
            EventManager.OnAnnounceRand.BroadcastMessage(message);
        }
    }
    /// <summary>
    /// 初始化App应用版本
    /// </summary>
    private void InitAppVersion()
    {
        var now = Application.version;
        AppVersion = now;
    }
    //初始化UI
    private void InitUI()
    {
        GameObject.Instantiate(GameUIMgr);
        GameObject.Instantiate(hUDMgr);
        GameObject.Instantiate(roleUIMgr);
        GameObject.Instantiate(battleUIMgr);
    }

    private void Update()
    {
        SingletonTemplate<TimeUtil>.Instance.FlowTime();
        SingletonTemplate<TaskQueue>.Instance.Dispatch();
        SingletonTemplate<StateMachine>.Instance.Update();
        Singleton<AssetBundleMgr>.Instance.Update();
        SingletonMono<RoleUIMgr>.Instance.UpdateEx();
        OnMouseScrollWheel();
    }

    private void OnMouseScrollWheel()
    {
        var axis = UnityEngine.Input.GetAxis("Mouse ScrollWheel");
        // Battle and spectating states adjust BattleVision, and Gaming adjusts Vision; other
        // states ignore the wheel. The stored value is clamped to 0..1: 0.9 plus an axis of 0.3
        // gives 1.2, which clamps to 1, and the camera size is reset after the value is stored.
        if (axis != 0 && (SingletonTemplate<StateMachine>.Instance.CurrentState is Battle || SingletonTemplate<StateMachine>.Instance.CurrentState is WatchBattle))
        {
            var _value = LocalStore.GetFloatValue(LocalName.BattleVision, 0);
            _value += axis;
            if (_value > 1)
                _value = 1;
            else if (_value < 0)
                _value = 0;
            LocalStore.SetFloatValue(LocalName.BattleVision, _value);
            SingletonMono<CameraMgr>.Instance.ResetCameraOrthographicSize(0, -1, false);
        }
        else if (axis != 0 && SingletonTemplate<StateMachine>.Instance.CurrentState is Gaming)
        {
            var _value = LocalStore.GetFloatValue(LocalName.Vision, 0);
            _value += axis;
            if (_value > 1)
                _value = 1;
            else if (_value < 0)
                _value = 0;
            LocalStore.SetFloatValue(LocalName.Vision, _value);
            SingletonMono<CameraMgr>.Instance.ResetCameraOrthographicSize(0, -1, false);
        }
    }

    private void FixedUpdate()
    {
        Singleton<AssetBundleMgr>.Instance.CheckFreeCharAssetBundle();
        SingletonMono<RoleUIMgr>.Instance.FixUpdateEx();
    }
    void OnApplicationQuit()
    {
        SingletonTemplate<DownloadManager>.Instance.Release();
        SingletonTemplate<BattleRolePoolMange>.DestroyInstance();
        SingletonMono<BattleUIMgr>.DestroyInstance();
        SingletonMono<RoleUIMgr>.DestroyInstance();
        SingletonMono<GameUIManager>.DestroyInstance();
        SingletonTemplate<GameMainHandler>.DestroyInstance();
        SingletonTemplate<BattleHandler>.DestroyInstance();
        SingletonTemplate<ItemAtlasManager>.DestroyInstance();
        SingletonTemplate<NpcAtlasManager>.DestroyInstance();
        SingletonTemplate<MapAtlasManager>.DestroyInstance();

        Singleton<ThreadPoolMgr>.Instance.ExitAllThread();
        Singleton<AssetBundleMgr>.Instance.Clear();
        SingletonTemplate<AssetsBundleManager>.DestroyInstance();
        EventManager.ClearAllEvent();
        SingletonTemplate<RoleCharImageMgr>.DestroyInstance();
        // The true argument also unloads objects loaded from the bundles, before unused assets are
        // released and a collection is forced.
        AssetBundle.UnloadAllAssetBundles(true);
        Resources.UnloadUnusedAssets();
        GC.Collect();
    }

    /// <summary>
    /// 应用程序暂停或运行时触发
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            //记录暂停时间
            pauseTime = Time.realtimeSinceStartup;
        }
        else
        {
            //判断游戏是否超过60秒了
            if (Time.realtimeSinceStartup - pauseTime > 60)
            {
                //切换登录状态
                SingletonTemplate<StateMachine>.Instance.ChangeState<LoginOut>(new LoginOutParam(true));
            }
            pauseTime = 0;
        }
    }

    private void LateUpdate()
    {
        //分发按键
        if (Input.anyKey || m_AnyKeyLastFrame)
        {
            // Every KeyCode is polled each frame while a key is held and on the frame the last key
            // is released. If a key reads both down and up in the same frame, only down is sent.
            var _items = Enum.GetValues(typeof(KeyCode));
            foreach (var _Item in _items)
            {
                if (Input.GetKeyDown((KeyCode)_Item))
                    EventManager.OnKeyDown.BroadcastMessage((KeyCode)_Item);
                else if (Input.GetKeyUp((KeyCode)_Item))
                    EventManager.OnKeyUp.BroadcastMessage((KeyCode)_Item);
            }
            // Set only inside this branch, so it turns false on the release frame and polling
            // stops on the next frame.
            m_AnyKeyLastFrame = Input.anyKey;
        }

        //分发鼠标
        for (var mouse = 0; mouse < 3; mouse++)
        {
            if (Input.GetMouseButtonDown(mouse))
                EventManager.OnMouseDown.BroadcastMessage(mouse, (Vector2)Input.mousePosition);
            else if (Input.GetMouseButtonUp(mouse))
                EventManager.OnMouseUp.BroadcastMessage(mouse, (Vector2)Input.mousePosition);
            else if (Input.GetMouseButton(mouse))
                EventManager.OnMouseMove.BroadcastMessage(mouse, (Vector2)Input.mousePosition);
        }
    }
}
