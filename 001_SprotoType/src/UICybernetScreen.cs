/*
 * Opens a window that lists entries in a recycling layout, each row drawn by UICybernetItemScreen.
 * The parameter carries the entry list plus one item id, which every row uses for its icon. When
 * the prefab loads, the controller is captured and nine images are given sprites from atlas
 * bundles. OnInit then wires close and tips and sizes the layout to the list. OnInit reads m_Ctrl,
 * which is only set in OnLoadSuccessed, so it relies on the load step running first. Closing
 * recycles the "uispr_cybernet" bundle.
 */
using Data;
using System.Collections.Generic;
using UnityEngine;

public class UICybernetScreenParameter : ScreenParameter
{
    /// <summary>
    /// Drawn one entry per row. Its Count sets the number of rows, so it must not be null.
    /// </summary>
    public List<KillItemInfo> itemInfo;
    /// <summary>
    /// Item id shared by all rows, used only for their icon.
    /// </summary>
    public long id;
    public UICybernetScreenParameter(List<KillItemInfo> _itemInfo, long _id)
    {
        itemInfo = _itemInfo;
        id = _id;
    }
}
public class UICybernetScreen : ScreenBase
{
    private UICybernetCtrl m_Ctrl;
    private UICybernetScreenParameter m_Param;
    public UICybernetScreen(ScreenParameter parameter) : base("UICybernet", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = (UICybernetCtrl)ctrl;
        // Sprites are set here because the images exist only once the prefab has loaded.
        OnHuanPi();
    }

    /// <summary>
    /// Writes to huanPi.images indices 0 to 8, so the skin component needs at least nine entries.
    /// Each sprite is loaded from the named atlas bundle by sprite name.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_99");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_cybernet"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_cybernet"), "renwutu");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_cybernet"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_cybernet"), "img_lock");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_cybernet"), "img_renwushuxing-shuzhikuang2");
    }

    protected override void OnInit()
    {
        base.OnInit();
        // The cast throws if the window was opened with a different parameter type.
        m_Param = (UICybernetScreenParameter)param;
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        // The tips button opens the manual tips window with message id 71219.
        m_Ctrl.tips.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIRefineryManualTipsScreen>(new UIRefineryManualTipsScreenParameter(71219));
        });
    }

    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UICybernetItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        // Row count is fixed at open time from the list in the parameter.
        m_Ctrl.reuseLayout.cellCount = m_Param.itemInfo.Count;
    }

    private void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        var screen = screenBase as UICybernetItemScreen;
        // Each row gets its own entry plus the shared icon id.
        screen.Updata(m_Param.itemInfo[index], m_Param.id);
    }


    protected override void OnClose()
    {
        base.OnClose();
        // Only the "uispr_cybernet" bundle is recycled here; the other bundles used for the skin
        // are left as they are.
        UIAtlasManager.Instance.RecycleUIAssetBundle(UIAtlasManager.Instance.GetABName("uispr_cybernet"));
    }
}
