/*
 * Shows an item's equipment detail window, made of a left panel, a right panel and a gem panel,
 * each driven by its own sub-screen. OnLoadSuccessed takes the control and reskins its images.
 * OnInit reads the UIItemDetailsParam, subscribes to the gem click, gem select and gem refresh
 * events, and then builds the sub-screens in InitScreen. A gem slot click either shows the gem
 * stored in that slot through OnSelectItem or refreshes the right panel. A gem refresh for the
 * same role closes and reopens the screen with the same parameter, so every panel is redrawn.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.Events;
using Data;
using TMPro;
using SprotoType;

public class UIItemEquipScreen : ScreenBase
{
    private UIItemEquipCtrl m_Ctrl;
    private UIItemDetailsParam m_Param;

    /// <summary>
    /// Created with a null parameter; the item it shows is passed in through UpdateScreen instead.
    /// </summary>
    private UIItemEquipLeftScreen leftScreen;
    /// <summary>
    /// Exists only when m_Param.index is above zero, so every use checks it for null.
    /// </summary>
    private UIItemEquipRightScreen rightScreen;
    /// <summary>
    /// The gem panel, opened both for a clicked filled slot and for an OnSelectGem event.
    /// </summary>
    private UIItemGemRightScreen rightRightScreen;

    private bool isOpenGem;


    /// <summary>
    /// Passes the fixed name "UIItemEquip" and the parameter on to ScreenBase; all setup happens in
    /// OnLoadSuccessed and OnInit.
    /// </summary>
    public UIItemEquipScreen(ScreenParameter parameter) : base("UIItemEquip", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();

        // m_Ctrl is assigned only here, and InitScreen, called from OnInit, uses it, so this must
        // run before OnInit.
        m_Ctrl = ctrl as UIItemEquipCtrl;
        OnHuanPi();
    }
    /// <summary>
    /// Gives each entry of m_Ctrl.huanPi.images a sprite by first resolving the bundle name with
    /// GetABName and then loading the named sprite from that bundle. The indices are fixed and
    /// reach 58, so the images list must hold at least 59 entries in this order, or the indexing
    /// throws.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_tanchuang");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bangding-dikuang");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiesuo");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_suozhu");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_di");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_shui");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_huo");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_feng");

        // Entry 9 is not assigned here, so that image keeps the sprite already set on the control.
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "renwutu5");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "renwutu5");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "img-fuwen-1");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "img-fuwen-2");
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "img_lock4");
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "renwutu5");


        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "img_jineng-kuang");
        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jineng_zhudong");
        m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jineng_beidong");
        m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "img_chongwu_jinengkuang");
        m_Ctrl.huanPi.images[20].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "renwutu5");
        m_Ctrl.huanPi.images[21].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "renwutu5");
        m_Ctrl.huanPi.images[22].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "renwutu5");
        m_Ctrl.huanPi.images[23].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "renwutu5");
        m_Ctrl.huanPi.images[24].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "renwutu5");


        m_Ctrl.huanPi.images[25].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[26].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[27].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big1");
        m_Ctrl.huanPi.images[28].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "img_down2");
        m_Ctrl.huanPi.images[29].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[30].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "img_xiangqian_kuang");
        m_Ctrl.huanPi.images[31].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "img_huawen");
        m_Ctrl.huanPi.images[32].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "img_huawen");


        m_Ctrl.huanPi.images[33].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[34].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "img_lock4");
        m_Ctrl.huanPi.images[35].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_16");


        m_Ctrl.huanPi.images[36].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_chongwu_zhuangshi");
        m_Ctrl.huanPi.images[37].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[38].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_tanchuang");
        m_Ctrl.huanPi.images[39].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[40].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bangding-dikuang");
        m_Ctrl.huanPi.images[41].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiesuo");
        m_Ctrl.huanPi.images[42].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_suozhu");
        m_Ctrl.huanPi.images[43].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_di");
        m_Ctrl.huanPi.images[44].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_shui");
        m_Ctrl.huanPi.images[45].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_huo");
        m_Ctrl.huanPi.images[46].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_feng");



        // Entry 47 is not assigned here either and keeps its existing sprite.
        m_Ctrl.huanPi.images[48].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "renwutu5");
        m_Ctrl.huanPi.images[49].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "renwutu5");
        m_Ctrl.huanPi.images[50].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "img_jineng-kuang");
        m_Ctrl.huanPi.images[51].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "img_chongwu_jinengkuang");
        m_Ctrl.huanPi.images[52].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "renwutu5");
        m_Ctrl.huanPi.images[53].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "renwutu5");
        m_Ctrl.huanPi.images[54].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "renwutu5");
        m_Ctrl.huanPi.images[55].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "renwutu5");
        m_Ctrl.huanPi.images[56].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "renwutu5");
        m_Ctrl.huanPi.images[57].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[58].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big2");






    }

    protected override void OnInit()
    {
        base.OnInit();

        // m_Param is set before the event registrations and InitScreen, both of which read it; if
        // the parameter is not a UIItemDetailsParam, the cast yields null.
        m_Param = param as UIItemDetailsParam;

        // The click and select handlers go through RegisterFEvent, while the refresh listener
        // below is added directly and is therefore removed by hand in OnClose.
        RegisterFEvent(EventManager.OnClickGem.Register(OnClickGem));
        RegisterFEvent(EventManager.OnSelectGem.Register(OnSelectItem));
        EventManager.OnRefreshItemGem.AddEventListener(OnInslayGem);

        InitScreen();
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Without this, the closed screen's OnInslayGem would still be called on later gem
        // refreshes.
        EventManager.OnRefreshItemGem.RemoveListener(OnInslayGem);

    }







    /// <summary>
    /// Only refreshes carrying this role's rid are acted on. For those, the screen closes and
    /// reopens with the same m_Param, so all three panels are rebuilt from current data rather than
    /// patched one by one.
    /// </summary>
    private void OnInslayGem(MessageRouteArg messageRouteArg)
    {
        if (m_Param.role.roleAttr.rid == messageRouteArg.rid)
        {
            SingletonMono<GameUIManager>.Instance.CloseUI<UIItemEquipScreen>();
            SingletonMono<GameUIManager>.Instance.OpenUI<UIItemEquipScreen>(m_Param, true);
        }
    }









    /// <summary>
    /// Handles a gem slot toggle. The right panel follows isOn and the gem panel is always hidden
    /// first, so turning a slot off leaves both side panels closed.
    /// </summary>
    private void OnClickGem(UIItemEquipGemScreen screen, bool isOn, int _index)
    {
        m_Ctrl.rightCtrl.SetActiveEx(isOn);
        m_Ctrl.rightRightCtrl.SetActiveEx(false);

        if (isOn)
        {

            // Looks the equipment up through NetDataManager in the Bag form for this role's rid,
            // instead of reusing m_Param.itemInfo.
            ItemInfo itemInfo = SingletonTemplate<NetDataManager>.Instance.GetItemInfo(m_Param.itemId, m_Param.index, NetDataManager.EItemForm.Bag, m_Param.role.roleAttr.rid);

            // The slot counts as filled only if inslaySave has an entry at _index. For example,
            // with Count 2, _index 1 hides the right panel again and shows that saved gem. With
            // _index 2, or when no item is found, the right panel stays open and is refreshed.
            if (itemInfo != null && itemInfo.inslaySave.Count > _index)
            {
                m_Ctrl.rightCtrl.SetActiveEx(false);
                this.OnSelectItem(itemInfo.inslaySave[_index].itemId, itemInfo.inslaySave[_index].itemIndex, itemInfo.inslaySave[_index]);
            }
            else
            {
                if (rightScreen != null)
                {
                    // If rightScreen was never created because m_Param.index is not positive, the
                    // right panel is shown without any refresh.
                    rightScreen.UpdateScreen();
                }
            }
        }
    }

    /// <summary>
    /// Shared by slot clicks and OnSelectGem events. It opens the gem panel and loads the given gem
    /// id, index and info into it in Useable mode.
    /// </summary>
    private void OnSelectItem(long itemId, long itemIndex, ItemInfo itemInfo)
    {
        m_Ctrl.rightRightCtrl.SetActiveEx(true);

        if (rightRightScreen != null)
        {
            rightRightScreen.UpdateScreen(itemId, itemIndex, itemInfo, EUIItemMode.Useable);
        }
    }

    /// <summary>
    /// Starts with both side panels hidden, so only the left panel shows until a gem slot is
    /// clicked or a gem is selected. Each sub-screen is created only while its field is null, so a
    /// repeated call reuses the existing ones.
    /// </summary>
    private void InitScreen()
    {
        this.m_Ctrl.rightCtrl.SetActiveEx(false);
        this.m_Ctrl.rightRightCtrl.SetActiveEx(false);

        // With m_Param.index zero or below, the right sub-screen is never created.
        if (rightScreen == null && m_Param.index > 0)
        {
            rightScreen = CreateSubScreen<UIItemEquipRightScreen>(m_Ctrl.rightCtrl, new UIItemEquipRightScreenParam(m_Param.itemId, m_Param.index, m_Param.role));
        }

        if (leftScreen == null)
        {
            leftScreen = CreateSubScreen<UIItemEquipLeftScreen>(m_Ctrl.leftCtrl, null);
        }

        if (rightRightScreen == null)
        {
            rightRightScreen = CreateSubScreen<UIItemGemRightScreen>(m_Ctrl.rightRightCtrl, new UIItemGemRightScreenParameter(m_Param.role));
            // SetEqupGem runs once, right after creation, with the equipment's itemId and index
            // from the parameter.
            rightRightScreen.SetEqupGem(m_Param.itemId, m_Param.index);
        }

        // Unlike the sub-screen creation, this runs on every call, passing the item id, index,
        // preloaded itemInfo and display mode straight from the parameter.
        leftScreen.UpdateScreen(m_Param.itemId, m_Param.index, m_Param.itemInfo, m_Param.mode);
    }

}
