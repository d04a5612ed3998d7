/*
 * Runs the game's startup as the Preload state. On entry it starts a coroutine that loads config
 * data, fonts and asset bundles, then shows the version updater screen with progress text. It also
 * applies screen and frame-rate settings, builds a per-process client id and creates the core
 * managers. The steps run in a fixed order and yield between groups, so the work is spread over
 * several frames. At the end it closes the updater screen, asks the state machine for Login and
 * then starts the network shield SDK; SwitchRoleData carries a state, a role id and a create-role
 * flag.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// 预加载
/// </summary>
/// 
public class Preload : IState
{
    /// <summary>
    /// Id the state machine uses for this state, taken from the SceneState enum.
    /// </summary>
    public int GetStateId
    {
        get
        {
            return (int) SceneState.Preload;
        }
    }

    public void OnEnter(StateEvent data)
    {
        Debug.Log("Preload OnEnter");

        // The loading sequence runs as a coroutine on the shared coroutine manager, so OnEnter
        // returns at once and the work continues across frames.
        SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Waiter, initAll());
    }

    System.Collections.IEnumerator initAll()
    {
        // Configs, fonts and asset bundles are loaded before any UI is opened below.
        InitConfig();
        FontConfig();

        InitAssetBundle();

        

        // Every later progress call reaches this screen through GetUI with ?., so if the screen
        // cannot be fetched those updates are skipped rather than throwing.
        SingletonMono<GameUIManager>.Instance.OpenUI<UIVersionUpdaterScreen>(new UIVersionUpdaterScreenParam("")); //关键提示， 没有资源可能导致屏幕不居中，但后面会顶层打开

        SingletonMono<GameUIManager>.Instance.GetUI<UIVersionUpdaterScreen>()?.SetDownloadInfo(0.5f, LanguageUtil.GetLanguageMsgByID(LangugeConfigID.ShengJiMsg006)); //enter msg - 正在安装和更新数据

        // Yielding one frame lets the screen draw the first progress message before the heavier
        // steps run.
        yield return null;

        AppConfig();

        // setPcId initialises LocalStore itself before it reads the stored code.
        setPcId();

        SingletonMono<GameUIManager>.Instance.GetUI<UIVersionUpdaterScreen>()?.SetDownloadInfo(0.2f, LanguageUtil.GetLanguageMsgByID(LangugeConfigID.ShengJiMsg007)); //enter msg - 正在安装和更新数据


        InitGame();

        SingletonMono<GameUIManager>.Instance.GetUI<UIVersionUpdaterScreen>()?.SetDownloadInfo(0.7f, LanguageUtil.GetLanguageMsgByID(LangugeConfigID.ShengJiMsg008)); //enter msg - 正在安装和更新数据

        yield return null;

        //角色形象文件加载
        SingletonTemplate<RoleCharImageMgr>.Instance.LoadAllRoleCharConfig();

        yield return null;

        //地图数据
        SingletonTemplate<DataManager>.Instance.InitLevelMap();

        // Compalte requests the Login state; the shield SDK is started after that request, still
        // inside this coroutine.
        Compalte();

        InitFireWall();

    }

    /// <summary>
    /// 初始化阿里云盾防火墙
    /// </summary>
    private void InitFireWall()
    {
        // A null or empty key skips start-up and only logs a warning.
        string base64Key = "YOUR_SHIELD_APP_KEY";

        // 设置授权和启动防火墙
        if (!string.IsNullOrEmpty(base64Key))
        {
            try
            {
                // 先设置自动端口切换
                ClinkSDKForUnity.dunSetAutoChangePort(1);

                // 再启动
                string sysName;
                // Start hands back a result code and a system name through an out parameter; only
                // a result of 150 takes the success branch, and any other value logs a warning
                // with the code.
                int ret = ClinkSDKForUnity.Start(base64Key, out sysName);
                Debug.Log(string.Format("ClinkSDKForUnity.Start result: {0}, sysName: {1}", ret, sysName));

                if (ret == 150)
                {
                    Debug.Log(string.Format("ret:{0}", ret));
                    Debug.Log("阿里云盾启动成功");

                    // 获取客户端IP并打印
                    long ip = ClinkSDKForUnity.dunGetClientIP();
                    Debug.Log(string.Format("IP地址，返回码: {0}", ip));
                }
                else
                {
                    Debug.LogWarning(string.Format("阿里云盾启动失败，返回码: {0}", ret));
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the SDK calls are caught and logged here, so they do not escape
                // the loading coroutine.
                Debug.LogError("启动阿里云盾异常: " + ex.Message);
            }
        }
        else
        {
            Debug.LogWarning("阿里云盾密钥未配置");
        }
    }

    /// <summary>
    /// 将long类型的IP转换为字符串表示
    /// </summary>
    private string IPToStr(long ip)
    {
      
        // Splits the number into four bytes, high byte first: 3232235777 gives 192, 168, 1 and 1,
        // so the result is 192.168.1.1.
        long a = ip / 256 / 256 / 256 % 256;
        long b = ip / 256 / 256 % 256;
        long c = ip / 256 % 256;
        long d = ip % 256;
        return a.ToString() + "." + b.ToString() + "." + c.ToString() + "." + d.ToString();
    }

    /// <summary>
    /// 加载贼重要的表情包ab
    /// </summary>
    private void InitImportantUIAssetBundle() {
        {
            // Both the bundle name and the asset name are resolved through the atlas manager
            // before the TMP sprite asset is loaded; a null result only skips the log line.
            string ABName = SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_emoji");
            string resName = SingletonTemplate<UIAtlasManager>.Instance.GetABName("emoji");
            var objTmpTxt = SingletonTemplate<UIAtlasManager>.Instance.LoadTmpSpAssetFromAbAssetBundle(ABName, resName);
            if (objTmpTxt != null) {
                UnityEngine.Debug.Log("TMP表情包加载完毕！！");
            }
        } 

        // @note: 装修模式，需要的集中点 优化loading 屏问题
        {
            // 装修模式，需要的传送点
            SingletonMono<RoleUIMgr>.Instance.GetWarpPointObjFromAb();
        }
    }

    private void InitAssetBundle()
    {
        // The bundle manager is initialised before the atlas prefab and the emoji and warp-point
        // assets are loaded from bundles.
        Singleton<AssetBundleMgr>.Instance.Init(false);

        Singleton<AssetBundleMgr>.Instance.LoadNewAtlasPrefab();

        InitImportantUIAssetBundle(); //添加个直接加载的 
    }

    private void InitWeather()
    {
        // Loads the WeatherSystem prefab through the asset bundle manager and instantiates it.
        var t =   UnityEngine.Object.Instantiate(SingletonTemplate<AssetsBundleManager>.Instance.LoadAssets<GameObject>(EAssetsType.GameObject, "WeatherSystem"));
    }

    private void InitGame()
    {
        // Clears the current login role id before login starts.
        Role.curLoginRid = 0;

        // 聊天列表数据
        SingletonTemplate<NetDataManager>.Instance.initChatListData();

        // 环境音乐播放管理
        SingletonTemplate<SoundBgmManager>.CreateInstance();

        // 场景加载成功后的回调
        SceneManager.sceneLoaded += SingletonMono<CameraMgr>.Instance.LoadSceenCallBack;
        // Each run of InitGame adds these sceneLoaded handlers again, so each subscription calls
        // the camera and scene-switch managers after every scene load.
        SceneManager.sceneLoaded += SingletonTemplate<SceneSwitchMgr>.Instance.OnSwitched;

        // 主要音乐管理
        SingletonMono<GameMusicMgr>.CreateInstance();

        Debug.Log("InitGame is Ok");
    }

    private void FontConfig()
    {
        // 加载字体
        SingletonTemplate<AssetsBundleManager>.Instance.LoadFontAssetBundle();
    }

    private void AppConfig()
    {
        // 常亮
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // 刷新率
        //<item>流畅-30FPS</item>
        //<item>均衡-60FPS</item>
        //<item>高清-100FPS</item>
        if (LocalStore.GetIntValue(LocalName.NowSpeed) == 1)
        {
            // NowSpeed 1 selects 30 FPS and 2 selects 60; 3 and any other stored value give 100.
            Application.targetFrameRate = 30;
        }
        else if (LocalStore.GetIntValue(LocalName.NowSpeed) == 2)
        {
            Application.targetFrameRate = 60;
        }
        else if (LocalStore.GetIntValue(LocalName.NowSpeed) == 3)
        {
            Application.targetFrameRate = 100;
        }
        else
        {
            Application.targetFrameRate = 100;
        }


        Debug.Log("App Config is Ok");
    }

    private void InitConfig()
    {
        // 游戏数据加载
        Common.InitConfigsData();

        Debug.Log("Data Config is Ok");
    }

    private void setPcId()
    {
        // Local storage must be initialised before the stored code is read.
        LocalStore.InitAll();
        string onlyOneCode = LocalStore.GetStringValue(LocalName.onlyOneCode);
        // A new code is made when the stored one is missing or lacks the _ranoc1 suffix, which
        // every code built below carries.
        if (onlyOneCode == string.Empty || string.IsNullOrEmpty(onlyOneCode) || !onlyOneCode.Contains("_ranoc1"))
        {
            string randomStr = SingletonTemplate<DataManager>.Instance.randString();
            // Hashes device model, OS, processor type and a random string, takes the absolute
            // value and appends the suffix, then stores it so later launches reuse it.
            onlyOneCode = Unity.Mathematics.math.abs((SystemInfo.deviceModel + SystemInfo.operatingSystem + SystemInfo.processorType+ randomStr).GetHashCode())+"_ranoc1";
            LocalStore.SetStringValue(LocalName.onlyOneCode, onlyOneCode);
        }
        // The device unique id and the current process id are appended, so two game instances on
        // one machine share the stored code but get different pcId values.
        Role.pcId = onlyOneCode + SystemInfo.deviceUniqueIdentifier;
        System.Diagnostics.Process currentProcess = System.Diagnostics.Process.GetCurrentProcess();
        Role.pcId = Role.pcId+"_PCWIN@@" + currentProcess.Id;

        UnityEngine.Debug.Log("pcid:" + Role.pcId);


    }

    /// <summary>
    /// 完成初始化
    /// </summary>
    private void Compalte()
    {
        SingletonMono<GameUIManager>.Instance.GetUI<UIVersionUpdaterScreen>()?.SetDownloadInfo(1, LanguageUtil.GetLanguageMsgByID(LangugeConfigID.ShengJiMsg009)); //enter msg - 正在安装和更新数据

        // The message dispatcher and network helper are created before the state changes to Login.
        SingletonMono<MessageDispatch>.CreateInstance();
        SingletonTemplate<NetHepler>.CreateInstance();

        SingletonMono<GameUIManager>.Instance.OpenUI<UIRollTipMsgBoxScreen>();

        SingletonMono<GameUIManager>.Instance.CloseUI<UIVersionUpdaterScreen>();

        // 游戏进行登录状态
        SingletonTemplate<StateMachine>.Instance.ChangeState<Login>();
    }

    /// <summary>
    /// 逻辑执行中
    /// </summary>
    /// <param name="data"></param>
    public void OnExecute(StateEvent data)
    {
    }

    /// <summary>
    /// Only logs; nothing loaded by this state is released on exit.
    /// </summary>
    public void OnExit(StateEvent data)
    {
        Debug.Log("Preload OnExit");
    }
}

/// <summary>
/// 退出角色数据
/// </summary>
public class SwitchRoleData : StateEvent
{
    // 切换角色构造
    public SwitchRoleData(IState data,long rid, bool _isCreateRoleLogin=false)
	{
        // Stores the state, role id and create-role flag; the flag defaults to false.
        state = data;
        loginRid = rid;
        isCreateRoleLogin = _isCreateRoleLogin;
    }

    /// <summary>
    /// 当前状态
    /// </summary>
    public IState state = default(IState);

    /// <summary>
    /// 登录角色RID
    /// </summary>
    public long loginRid;

    public bool isCreateRoleLogin;
}
