/*
 * Shows a titled list of material items, with each item's stat requirements, inside a reusable
 * layout. The caller passes the item list and the title through UICaiLiaoTuJianScreenParameter.
 * OnLoadSuccessed binds m_Ctrl and swaps in the panel's sprites; OnInit reads m_Ctrl, so it must
 * run after OnLoadSuccessed. OnInit sets the title and close button, then hands the layout a cell
 * type, a fill callback and a count. The layout then asks OnUpdate to fill each cell with the
 * matching list entry.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using TMPro;
using Data;

/// <summary>
/// Prefab-bound controls. huanPi holds the images that OnHuanPi reskins by position.
/// </summary>
public class UICaiLiaoTuJianCtrl : UICtrlBase
{
    public Button btnClose;
    public TextMeshProUGUI txtTitle;
    public ReuseLayout reuse;

    public Button btnTips;

    public UIImgHuanPi huanPi;
}
/// <summary>
/// Carries the screen's input. itemMake must be non-null because InitScreen reads its Count.
/// </summary>
public class UICaiLiaoTuJianScreenParameter : ScreenParameter
{
    public List<itemMakeForNewInfo> itemMake;
    public string title;

    public UICaiLiaoTuJianScreenParameter(List<itemMakeForNewInfo> itemMake, string title)
    {
        this.itemMake = itemMake;
        this.title = title;
    }
}
public class UICaiLiaoTuJianScreen : ScreenBase
{
    UICaiLiaoTuJianCtrl m_Ctrl;
    UICaiLiaoTuJianScreenParameter m_Param;

    public UICaiLiaoTuJianScreen(ScreenParameter parameter) : base("UICaiLiaoTuJian", parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // Any other control type makes this cast yield null, and OnHuanPi would then throw on
        // m_Ctrl.
        m_Ctrl = ctrl as UICaiLiaoTuJianCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// Each slot of huanPi.images gets a sprite, looked up by bundle name and sprite name. The
    /// images list needs at least ten entries, or the indexing throws.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_99");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcmanorlog"), "img_bg-TONGYONG");

        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcmanorlog"), "img_weiyang_dikuang");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_renwushuxing_shengming");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_renwushuxing_gongji");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_renwushuxing_fangyu");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_renwushuxing_mingjie");
    }

    protected override void OnInit()
    {
        base.OnInit();
        // If a parameter of another type was passed, this cast yields null, and reading the title
        // on the next line throws.
        m_Param = param as UICaiLiaoTuJianScreenParameter;
        m_Ctrl.txtTitle.text = m_Param.title;
        RegisterScreenClose(m_Ctrl.btnClose);

        m_Ctrl.btnTips.onClick.AddListener(() => {
            
        });

        InitScreen();
    }

    private void InitScreen()
    {
        // Tells the layout which sub-screen type backs each cell and which callback fills it.
        // cellCount equals the list length, so every index that reaches OnUpdate stays within
        // itemMake.
        m_Ctrl.reuse.cellScreenBase = typeof(UICaiLiaoTuJianItemScreen);
        m_Ctrl.reuse.onUpdateCell = OnUpdate;
        m_Ctrl.reuse.cellCount = m_Param.itemMake.Count;
    }

    /// <summary>
    /// Maps a cell index to the same position in itemMake. With three items, cells 0 to 2 receive
    /// items 0 to 2.
    /// </summary>
    private void OnUpdate(SubScreenBase subScreen, int index)
    {
        (subScreen as UICaiLiaoTuJianItemScreen).Updata(m_Param.itemMake[index]);
    }
}
