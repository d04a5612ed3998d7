/*
 * Sets up a daily-entrust window: a control class that exposes a close button, a sub-control for
 * the entrust list and an image-swapping component, plus the screen that drives them. After the
 * load succeeds, the screen casts its control and reassigns nineteen sprites taken from atlas
 * bundles. On init it ties the close button to closing the screen and creates a single sub-screen
 * bound to the entrust sub-control. On close it hands the activity atlas bundle back to the atlas
 * manager. InitEvent and InitScreen dereference m_Ctrl, which is assigned only in OnLoadSuccessed,
 * so load success must run before OnInit.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 每日委托
/// </summary>
public class UIMeiRiWeiTuoCtrl : UICtrlBase
{
	/// <summary>
	/// 关闭
	/// </summary>
	public Button btnClose;
	/// <summary>
	/// UIDayEntrust
	/// </summary>
	public UIDayEntrustCtrl dayEntrustCtrl;
	/// <summary>
	/// 换皮
	/// </summary>
	public UIImgHuanPi huanPi;
}
/// <summary>
/// 每日委托
/// </summary>
public class UIMeiRiWeiTuoScreen : ScreenBase
{
	/// <summary>
	/// Typed view of the base control. It stays null until OnLoadSuccessed runs, and every later
	/// method reads it.
	/// </summary>
	private UIMeiRiWeiTuoCtrl m_Ctrl;
    /// <summary>
    /// Created once in InitScreen. The null check there stops a second sub-screen from being made
    /// if OnInit runs again.
    /// </summary>
    private UIDayEntrustScreen entrustScreen;

    /// <summary>
    /// Passes the fixed name "UIMeiRiWeiTuo" to the base together with the caller's parameters.
    /// </summary>
    public UIMeiRiWeiTuoScreen(ScreenParameter parameter) 
		: base("UIMeiRiWeiTuo", parameter)
	{}

    protected override void OnLoadSuccessed() 
	{
		base.OnLoadSuccessed();
        // An `as` cast yields null if the control is of another type, and the next line would then
        // throw inside OnHuanPi.
        m_Ctrl = ctrl as UIMeiRiWeiTuoCtrl;

        OnHuanPi();
	}

	/// <summary>
	/// Fills the image slots by fixed index, 0 through 18, so huanPi.images must hold at least 19
	/// entries or the indexing throws. Each line resolves a bundle name with GetABName and then
	/// loads the named sprite from that bundle. Some sprites are reused: btn_6_big goes to slots 5,
	/// 14, 15 and 16.
	/// </summary>
	private void OnHuanPi()
	{
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg7");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_meiriweituo_fengmian");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_lock");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_meiriweituo_dikuang");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_zhuangshi_quanquan");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_lock");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_meiriweituo_zhuangshi");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_meiriweituo_shitou");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_meiriweituo_shitou_2");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_meiriweituo_shitoubian");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_xinshou_renwu2");
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_meiridadi_dakuang3");
    }

    protected override void OnInit()
	{
		base.OnInit();
        InitEvent();
        InitScreen();
	}

	private void InitEvent()
	{
		// Binds the close button to the base screen's close handling.
		RegisterScreenClose(m_Ctrl.btnClose);
	}

	private void InitScreen()
	{
        if(entrustScreen == null)
        {
            // The sub-screen is built on the dayEntrustCtrl reference from the control, so that
            // field must be set on the control.
            entrustScreen = this.CreateSubScreen<UIDayEntrustScreen>(m_Ctrl.dayEntrustCtrl);
        }
        
    }

    protected override void OnClose()
	{
		base.OnClose();
        // Only the uispr_uiactivity bundle is recycled here. The uispr_public and uispr_public_big
        // bundles loaded in OnHuanPi are not touched.
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"));
	}
}
