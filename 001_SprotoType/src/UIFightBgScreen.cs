
/// <summary>
/// 界面跳转参数
/// </summary>
public class UIFightBgScreenParam : ScreenParameter
{
    /// <summary>
    /// 地图战斗背景id
    /// </summary>
    public int fightBg;

    /// <summary>
    /// 构造
    /// </summary>
    /// <param name="id"></param>
    public UIFightBgScreenParam(int id)
    {
        fightBg = id;
    }
}

/// <summary>
/// 战斗背景界面
/// </summary>
public class UIFightBgScreen : ScreenBase
{
    /// <summary>
    /// UI控制器
    /// </summary>
    private UIFightBgCtrl m_Ctrl;






    /// <summary>
    /// 界面跳转参数
    /// </summary>
    private UIFightBgScreenParam m_Param;

    /// <summary>
    /// 构造
    /// </summary>
    /// <param name="parameter"></param>
    public UIFightBgScreen(ScreenParameter parameter = null) : base(UIConst.UIFightBg, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIFightBgCtrl;
        // param must be a UIFightBgScreenParam, or m_Param is null and the next line throws.
        m_Param = param as UIFightBgScreenParam;
        
        // The sprite is chosen once, at init, from the background id, and is not refreshed
        // afterwards.
        m_Ctrl.bg.sprite = Singleton<AssetBundleMgr>.Instance.GetMapFightBg(m_Param.fightBg);
    }

    protected override void OnClose()
    {
        base.OnClose();

    }
}
