/*
 * Shows a closable list of every lottery config entry. OnInit sets the panel sprites, registers
 * the close button and gives the reusable layout one tips cell per entry. OnUpdateItem fills the
 * cell at each index from the matching entry.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UILotteryTipsCtrl : UICtrlBase
{
    public Button btnClose;
    public ReuseLayout reuseLayout;
    public List<Image> images;
}

public class UILotteryTipsScreen : ScreenBase
{
    public UILotteryTipsScreen(ScreenParameter parameter) : base("UILotteryTips", parameter)
    {
    }

    private UILotteryTipsCtrl m_Ctrl;
    /// <summary>
    /// This field initializer reads the config list when the screen is constructed. Every entry is
    /// listed, without the ID filter the start screen applies.
    /// </summary>
    List<Data.LotteryDefine> lotteryDefine = Common.m_Configs.Lottery;

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UILotteryTipsCtrl;
        OnSetImg();
        RegisterScreenClose(m_Ctrl.btnClose);
        InitScreen();
    }

    void OnSetImg()
    {
        // The first three panel sprites come from the lottery sprite lookup in UITool. The last
        // two come from named atlas bundles.
        m_Ctrl.images[0].sprite = UITool.GetLotterySprite("img_jiangli_diban");
        m_Ctrl.images[1].sprite = UITool.GetLotterySprite("img_jiangli_dingbu");
        m_Ctrl.images[2].sprite = UITool.GetLotterySprite("btn_112");
        m_Ctrl.images[3].sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.images[4].sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectriding"), "img_bg-TONGYONG");
    }

    void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UILotteryTipsItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        // The cell count equals the entry count, so every index passed to OnUpdateItem is in range
        // for lotteryDefine.
        m_Ctrl.reuseLayout.cellCount = lotteryDefine.Count;
    }

    void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        (screenBase as UILotteryTipsItemScreen).Updata(lotteryDefine[index]);
    }
}
