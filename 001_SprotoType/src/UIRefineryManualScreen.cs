/*
 * Shows a refinery manual window built from the NewItemMakeDefine passed in its parameter.
 * OnLoadSuccessed binds the controls and assigns atlas sprites. OnInit then prepares an empty
 * reuse layout, binds the tab, close and tips events, and switches tab A on. Each tab calls
 * SetMode, which points list at that tab's id list and rebuilds the layout, and OnUpdateItem fills
 * each cell from list with the current type. OnClose releases the manual's asset bundle.
 */
using System.Collections.Generic;
using Data;
using UnityEngine;

/// <summary>
/// 创建界面参数
/// </summary>
public class UIRefineryManualScreenParameter : ScreenParameter
{
    /// <summary>
    /// Supplies the three id lists, one per tab, and the two tips texts.
    /// </summary>
    public NewItemMakeDefine newItemMakeDefine;
    public UIRefineryManualScreenParameter(NewItemMakeDefine _newItemMakeDefine)
    {
        newItemMakeDefine = _newItemMakeDefine;
    }
}

/// <summary>
/// 界面
/// </summary>
public class UIRefineryManualScreen : ScreenBase
{
    private UIRefineryManualCtrl m_Ctrl;
    //传入参数
    private UIRefineryManualScreenParameter m_Prarm;
    private List<long> list;
    /// <summary>
    /// Holds the current tab. OnUpdateItem passes it to each cell so the cell's background matches
    /// the tab.
    /// </summary>
    RefineryManualType type;

    public UIRefineryManualScreen(ScreenParameter parameter) : base("UIRefineryManual", parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIRefineryManualCtrl;
        // Sprites are set here, once the view has loaded and m_Ctrl is available.
        OnHuanPi();
    }
    private void OnHuanPi()
    {
        // Fills huanPi.images slots 0 through 15 in order, so the bound array needs at least
        // sixteen entries. Each sprite comes from the asset bundle that GetABName resolves for the
        // given name.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"),"img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"btn_99");


        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirefinerymanual"),"btn_63");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirefinerymanual"),"btn_62");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirefinerymanual"),"btn_63");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirefinerymanual"),"btn_62");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirefinerymanual"),"btn_63");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirefinerymanual"),"btn_62");

        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirefinerymanual"),"img_bg-TONGYONG");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirefinerymanual"),"img_beibao-wuping-A");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirefinerymanual"),"img_beibao-wuping-B");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirefinerymanual"),"img_beibao-wuping-C");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirefinerymanual"),"img_beibao-wuping");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"img_lock");
    }

    protected override void OnInit()
    {
        base.OnInit();
        // m_Ctrl is not assigned here, so this method relies on OnLoadSuccessed having run first.
        m_Prarm = param as UIRefineryManualScreenParameter;

        // list starts empty so that it is never null before the first SetMode.
        list = new List<long>();
        InitScreen();
        InitEvent();
        // Tab A is set after InitEvent so the tab listeners registered there are already in place
        // when it is switched on.
        m_Ctrl.tabA.isOn = true;
    }

    /// <summary>
    /// 绑定UI事件
    /// </summary>
    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);

        // Each listener ignores the toggle state, so any change on a tab calls SetMode with that
        // tab's type.
        m_Ctrl.tabA.onValueChanged.AddListener((bool v) => { SetMode(RefineryManualType.A); });
        m_Ctrl.tabB.onValueChanged.AddListener((bool v) => { SetMode(RefineryManualType.B); });
        m_Ctrl.tabC.onValueChanged.AddListener((bool v) => { SetMode(RefineryManualType.C); });

        m_Ctrl.tips.onClick.AddListener(()=>
        {
            string str="";
            string language= LocalStore.GetStringValue(LocalName.Language);
            // Only the stored values "scn" and "tcn" pick a text, smCn or smTn. Any other value
            // leaves str at its initial value.
            if(language=="scn")
            {
                str = m_Prarm.newItemMakeDefine.smCn;
                // The config text holds a backslash followed by n, which Replace turns into a real
                // line break. For example, a stored a\nb is shown on two lines.
                str = str.Replace("\\n","\n");
            }
            else if(language=="tcn")
            {
                str = m_Prarm.newItemMakeDefine.smTn;
                str = str.Replace("\\n","\n");
            }
            // The string constructor sets the tips id to -1, so the tips screen shows this string.
            SingletonMono<GameUIManager>.Instance.OpenUI<UIRefineryManualTipsScreen>(new UIRefineryManualTipsScreenParameter(str),true);
        });
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    private void InitScreen()
    {
        // OnUpdateItem is subscribed to onUpdateCell to fill each cell. The cell count stays zero
        // until SetMode supplies a list.
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIRefineryManualItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    /// <summary>
    /// 更新Item回调
    /// </summary>
    /// <param name="subScreenBase"></param>
    /// <param name="index"></param>
    private void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        (subScreenBase as UIRefineryManualItemScreen).UpdataItem(list[index], type);
    }

    private void SetMode(RefineryManualType _type)
    {
        type = _type;

        // A type with no matching case leaves list as it was, so the layout is rebuilt from the
        // previous list.
        switch (_type)
        {
            case RefineryManualType.A:
                list = m_Prarm.newItemMakeDefine.aList;
                break;
            case RefineryManualType.B:
                list = m_Prarm.newItemMakeDefine.bList;
                break;
            case RefineryManualType.C:
                list = m_Prarm.newItemMakeDefine.cList;
                break;
            default:
                break;
        }

        // The count is set before Rebuild so the layout sizes itself to the new list. For example,
        // a bList of 3 ids gives three cells, each given bList[index] and type B.
        m_Ctrl.reuseLayout.cellCount = list.Count;
        m_Ctrl.reuseLayout.Rebuild();
    }
    protected override void  OnClose()
    {
        // After the base cleanup, the uispr_uirefinerymanual bundle is recycled; most of the
        // sprites set in OnHuanPi come from it.
        base.OnClose();
        // 释放图集
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirefinerymanual"));
    }
}
