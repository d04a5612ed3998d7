/*
 * Shows the Data.KillPetInfo entries from the parameter's pet define in a reusable scrolling
 * layout. Once the prefab loads, OnLoadSuccessed stores the control and OnHuanPi swaps the panel's
 * skin sprites. OnInit then wires the close and tips buttons and fills the list; both steps use
 * m_Ctrl, which is assigned in OnLoadSuccessed. Each cell is filled through OnUpdateItem with one
 * entry from petInfos, the shared kill flag and the item id from the parameter. On close, the
 * screen's own sprite bundle is recycled.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIItemCombinSacrificeManualScreen : ScreenBase
{
    UIItemCombinSacrificeManualCtrl m_Ctrl;
    UIItemCombinSacrificeManualScreenParameter m_Param;

    /// <summary>
    /// Shared by every cell: true when rows name a pet by petId, false when rows describe a star
    /// grade.
    /// </summary>
    bool kill = false;
    List<Data.KillPetInfo> petInfos = new List<Data.KillPetInfo>();

    public UIItemCombinSacrificeManualScreen(ScreenParameter parameter) : 
        base("UIItemCombinSacrificeManual", parameter)
    {
    }
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIItemCombinSacrificeManualCtrl;
        OnHuanPi();
    }
    private void OnHuanPi()
    {
        // Slots 0 to 11 of huanPi.images are filled in order, so each index must match the image
        // at that position in the control.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_99");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_itemcombinsacrificemanual"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_itemcombinsacrificemanual"), "img_sy_xjtiao");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_itemcombinsacrificemanual"), "renwutu");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_itemcombinsacrificemanual"), "img_sy_xjkuang");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_itemcombinsacrificemanual"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_lock");
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Param = param as UIItemCombinSacrificeManualScreenParameter;
        InitEvent();
        InitScreen();
    }
    void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        m_Ctrl.tips.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIRefineryManualTipsScreen>(new UIRefineryManualTipsScreenParameter(71218L), true);
        });
    }
    void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIItemCombinSacrificeManualItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;

        // killForAllInfo wins whenever it has any entry. Only when it is empty does the list fall
        // back to killInfo, which may itself be empty and give zero cells.
        if (m_Param.petDefine.killForAllInfo.Count > 0)
        {
            kill = false;
            petInfos = m_Param.petDefine.killForAllInfo;
        }
        else
        {
            kill = true;
            petInfos = m_Param.petDefine.killInfo;
        }
        // Set after the cell type and OnUpdateItem are assigned, so cells created for this count
        // are of the right type and get filled.
        m_Ctrl.reuseLayout.cellCount = petInfos.Count;
    }
    /// <summary>
    /// index comes from the layout and goes straight into petInfos, which is fixed in InitScreen.
    /// m_Param.id becomes the item id that each cell displays.
    /// </summary>
    void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        (screenBase as UIItemCombinSacrificeManualItemScreen).Updata(petInfos[index], kill, m_Param.id);
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Only the uispr_itemcombinsacrificemanual bundle is recycled. The uispr_public and
        // uispr_public_big bundles that OnHuanPi also loads are left alone.
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_itemcombinsacrificemanual"));
    }
}
