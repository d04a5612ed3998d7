/*
 * Popup that lists the reward entries of one log row. The parameter carries the row's date and
 * item list, and no server request is made. Sprites are set on load; OnInit then shows the date
 * and sizes the recycled list from the passed list, whose elements fill the cells by index.
 */
using System.Collections.Generic;
using SprotoType;

public class UILotteryNewLogLookScreenParameter : ScreenParameter
{
    public long time;
    /// <summary>
    /// Same list reference the row screen held, not a copy made here.
    /// </summary>
    public List<LotteryRewardInfo> lottery;

    public UILotteryNewLogLookScreenParameter(long time, List<LotteryRewardInfo> lottery)
    {
        this.time = time;
        this.lottery = lottery;
    }
}

public class UILotteryNewLogLookScreen : ScreenBase
{
    private UILotteryNewLogLookCtrl m_Ctrl;
    private UILotteryNewLogLookScreenParameter m_Param;

    public UILotteryNewLogLookScreen(ScreenParameter parameter) : base("UILotteryNewLogLook", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();

        m_Ctrl = ctrl as UILotteryNewLogLookCtrl;
        OnHuanPi();
    }
    
    /// <summary>
    /// Slot indices must match the prefab's images list order.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_choujiang"), "btn_cjj_tanchuang");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_choujiang"), "img_cjj_biaoti");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_choujiang"), "btn_cjj_tanchuang3");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_choujiang"), "cjj_cangku");
    }

    protected override void OnInit()
    {
        base.OnInit();
        
        m_Param = param as UILotteryNewLogLookScreenParameter;

        RegisterScreenClose(m_Ctrl.btnClose);

        // The stored Unix time is formatted for display.
        m_Ctrl.txtTime.text = TimeUtil.ConvertUnixTimeToString(m_Param.time);
        
        InitScreen();
    }

    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UILotteryNewLogLookItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;

        // The cell count comes straight from the passed list, so OnUpdateItem's index stays inside
        // it.
        m_Ctrl.reuseLayout.cellCount = m_Param.lottery.Count;
    }

    private void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        var ctrl = screenBase as UILotteryNewLogLookItemScreen;
        ctrl.Updata(m_Param.lottery[index]);
    }
}
