/*
 * Lists every lottery config entry in a reusable layout that has a close button. OnLoadSuccessed
 * caches the ctrl and swaps in skin sprites, and OnInit uses that cached ctrl, so it depends on
 * OnLoadSuccessed having run first. The layout then calls OnUpdateItem for each cell with its
 * index, and the matching config entry is passed to that row.
 */
using System.Collections.Generic;
using UnityEngine;

public class UILotteryNewTipsScreen : ScreenBase
{
    UILotteryNewTipsCtrl m_Ctrl;
    /// <summary>
    /// Read once when the screen object is built, and both cellCount and the row indices refer to
    /// this same list.
    /// </summary>
    List<Data.LotteryDefine> lotteryDefine = Common.m_Configs.Lottery;
    public UILotteryNewTipsScreen(ScreenParameter parameter) : base("UILotteryNewTips", parameter)
    {
        
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UILotteryNewTipsCtrl;
        OnHuanPi();
    }
    void OnHuanPi()
    {
        // huanPi needs at least six images in this order, and each slot gets a fixed sprite, with
        // the second one coming from the public bundle.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "btn_cjj_tanchuang");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_biaoti");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "btn_cjj_tanchuang3");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "cjj_shuoming");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_choujiang"), "img_cjj_chuizi");
    }

    protected override void OnInit()
    {
        base.OnInit();
        RegisterScreenClose(m_Ctrl.btnClose);
        InitScreen();
    }
    void InitScreen()
    {
        // Every cell the layout creates is built as a tips item screen, which lets OnUpdateItem
        // cast it to that type.
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UILotteryNewTipsItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        // One row per config entry, so an empty config list shows no rows.
        m_Ctrl.reuseLayout.cellCount = lotteryDefine.Count;
    }

    private void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        (screenBase as UILotteryNewTipsItemScreen).Updata(lotteryDefine[index]);
    }
}
