/*
 * Shows the lottery rules, as a recycling list with one cell per lottery definition in the loaded
 * config. After the prefab loads, the images are reskinned. OnInit then wires the close button and
 * the list. Each cell is filled by index from lotteryDefine, which is read when the screen object
 * is constructed.
 */
using Data;
using System.Collections.Generic;
using UnityEngine.UI;


public class UIChouKaWanFaShuoMingCtrl_lanrolor : UICtrlBase  
{ 
    public Button btnClose ; 
    public ReuseLayout reuseLayout ;
    public UIImgHuanPi huanPi;
}
public class UIChouKaWanFaShuoMingScreen : ScreenBase
{
    UIChouKaWanFaShuoMingCtrl_lanrolor  m_Ctrl; 
    /// <summary>
    /// This is read at construction, before OnInit sets the cell count from its Count. It holds the
    /// config's list reference, not a copy.
    /// </summary>
    List<LotteryDefine> lotteryDefine = Common.m_Configs.Lottery;
    public UIChouKaWanFaShuoMingScreen(ScreenParameter parameter) : base("NewChouKaWanFaShuoMing", parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIChouKaWanFaShuoMingCtrl_lanrolor;
        OnHuanPi();
    }

    /// <summary>
    /// Sprites are assigned by position, so at least five huanPi images are needed. Positions 3 and
    /// 4 get the same sprite.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), "bg_explain");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), "bg_explain1");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), "bg_icon");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), "bg_icon");

    }

    protected override void OnInit()
    {
        base.OnInit();
        // This relies on m_Ctrl having been set in OnLoadSuccessed.
        RegisterScreenClose(m_Ctrl.btnClose);
        InitScreen();
    }

    void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIChouKaWanFaShuoMingItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = lotteryDefine.Count;

    }
    /// <summary>
    /// The index stays valid because the cell count equals lotteryDefine.Count.
    /// </summary>
    void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        (screenBase as UIChouKaWanFaShuoMingItemScreen).Updata(lotteryDefine[index]);
    }

}
