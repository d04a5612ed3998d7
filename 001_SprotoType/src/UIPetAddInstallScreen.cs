/*
 * A screen that lets a player pick a gem from a role's inventory and install it on a pet.
 * OnLoadSuccessed binds m_Ctrl and skins the images. OnInit then filters the role's items into
 * gemList, subscribes to the global select and install events, and builds the list. Each list cell
 * is filled from gemList by position. A selection fills the right-hand detail panel, and an
 * install event sends the request for this pet and role. OnClose removes both listeners and
 * recycles the screen's own sprite bundle.
 */
using System.Collections.Generic;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UIPetAddInstallScreen : ScreenBase
{
    private UIPetAddInstallCtrl m_Ctrl;
    private UIPetAddInstallScreenParameter m_Param;

    private UIItemGemRightScreen gemRightScreen;
    /// <summary>
    /// Filled only in OnInit and indexed by list cell position, so its order is the order in which
    /// the role's items are enumerated.
    /// </summary>
    private List<SprotoType.ItemInfo> gemList = new List<ItemInfo>();


    /// <summary>
    /// The screen loads the UIInstallInscription prefab.
    /// </summary>
    public UIPetAddInstallScreen(ScreenParameter parameter)
        : base("UIInstallInscription", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIPetAddInstallCtrl;
        OnHuanPi();
    }
    /// <summary>
    /// Skins slots 0 to 16 and 18 to 30 of huanPi.images from the installinscription and public
    /// bundles. Slot 17 is not assigned here.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_installinscription"), "img_xiangqian_kuang");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_installinscription"), "img_huawen");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_installinscription"), "img_huawen");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_installinscription"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_installinscription"), "img_lock");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_16");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_chongwu_zhuangshi");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_tanchuang");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_installinscription"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bangding-dikuang");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jiesuo");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_suozhu");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_di");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_shui");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_huo");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_feng");
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_installinscription"), "renwutu5");
        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_installinscription"), "renwutu5");
        m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_installinscription"), "img_jineng-kuang");
        m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_installinscription"), "img_chongwu_jinengkuang");
        m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_installinscription"), "renwutu5");
        m_Ctrl.huanPi.images[23].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_installinscription"), "renwutu5");
        m_Ctrl.huanPi.images[24].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_installinscription"), "renwutu5");
        m_Ctrl.huanPi.images[25].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_installinscription"), "renwutu5");
        m_Ctrl.huanPi.images[26].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_installinscription"), "renwutu5");
        m_Ctrl.huanPi.images[27].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[28].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[29].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_installinscription"), "renwutu5");
        m_Ctrl.huanPi.images[30].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big1");
    }
    protected override void OnInit()
    {
        base.OnInit();

        m_Param = param as UIPetAddInstallScreenParameter;
        // Each entry's Value is the inventory item. Its item ID is cast to int to look up the item
        // config.
        foreach (var item in m_Param.role.itemInfos)
        {
            Data.ItemDefine itemDefine = Common.m_Configs.GetItemByID((int)item.Value.itemId);
            // First gate: the item must have a config and be one of the four pet item types.
            if (itemDefine != null && (itemDefine.type == (int)ItemType.PETZFDI || itemDefine.type == (int)ItemType.PETZFSHUI || itemDefine.type == (int)ItemType.PETZFHUO || itemDefine.type == (int)ItemType.PETZFFENG))
            {
                // Second gate: the item's pet restriction must allow this pet.
                if (isOk(itemDefine))
                {
                    // Last gate: the type must equal the type requested by the caller. For
                    // example, a request for PETZFHUO keeps only PETZFHUO items that pass the pet
                    // check. A requested type outside the four always gives an empty list.
                    if (itemDefine != null && itemDefine.type == (int)m_Param.itemType)
                    {
                        gemList.Add(item.Value);
                    }
                }
            }
        }

        // These global listeners stay active while the screen is open and are removed in OnClose.
        EventManager.OnSelectGem.AddEventListener(OnSelectItem);
        EventManager.OnClickInstall.AddEventListener(OnClickInstall);

        // The empty-state button closes this screen and the three pet-related screens named below
        // as well.
        m_Ctrl.btnNoGem.onClick.AddListener(() => 
        {
            CloseSelf();
            SingletonMono<GameUIManager>.Instance.CloseUI<UIPetPanelScreen>();
            SingletonMono<GameUIManager>.Instance.CloseUI<UIPetZhuFuScreen>();
            SingletonMono<GameUIManager>.Instance.CloseUI<UIWuKaiScreen>();
        });

        // Runs after the filter so that cellCount and the empty state reflect the final gemList.
        InitScreen();
    }

    /// <summary>
    /// Reveals the detail panel and refreshes it with the selected gem in Useable mode. The refresh
    /// happens only if InitScreen has already created the panel.
    /// </summary>
    private void OnSelectItem(long itemId, long index,ItemInfo _itemInfo)
    {
        m_Ctrl.gemRightCtrl.SetActiveEx(true);
        if (gemRightScreen != null)
        {
            gemRightScreen.UpdateScreen(itemId, index, _itemInfo, EUIItemMode.Useable);
        }
    }

    private void InitScreen()
    {
        // The detail panel stays hidden until a selection event arrives.
        m_Ctrl.gemRightCtrl.SetActiveEx(false);
        // Created once and bound to this pet and role, so later selections only update it.
        if (gemRightScreen == null)
        {
            gemRightScreen = this.CreateSubScreen<UIItemGemRightScreen>(m_Ctrl.gemRightCtrl);
            gemRightScreen.SetPetGem(m_Param.petId, m_Param.petIndex, m_Param.role);
        }
        // The cell type and the update callback are set before cellCount, so cells created for the
        // count use this screen type and this filler.
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIItemGemItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateGem;
        m_Ctrl.reuseLayout.cellCount = gemList.Count;

        SetNoGem();
    }

    /// <summary>
    /// Fills the cell at position index from the matching gemList entry.
    /// </summary>
    private void OnUpdateGem(SubScreenBase screenBase, int index)
    {
        UIItemGemItemScreen itemGemItemScreen = screenBase as UIItemGemItemScreen;
        itemGemItemScreen.UpdateItem(gemList[index].itemId, gemList[index].itemIndex, gemList[index]);
        // Whenever cell 0 is updated it is clicked, which selects the first gem by default and
        // shows its detail.
        if (index == 0)
        {
            itemGemItemScreen.OnClickBtn();
        }
    }
    /// <summary>
    /// The empty-state image and its button appear only when no item passed the filters.
    /// </summary>
    private void SetNoGem()
    {
        m_Ctrl.noGem.SetActive(gemList.Count == 0);
        m_Ctrl.btnNoGem.SetActiveEx(gemList.Count == 0);
    }


    /// <summary>
    /// Sends the install request with this pet's index, the index of the chosen gem and the owning
    /// role's ID.
    /// </summary>
    private void OnClickInstall(long _index)
    {
        ClientSendProtocolMsg.SendUsePetNewZf(m_Param.petIndex, _index, m_Param.role.roleAttr.rid);
    }
    /// <summary>
    /// An empty petEquipLimit means any pet may use the item. Otherwise one entry's petId must
    /// equal this screen's petId; for example, limits for pets 1001 and 1002 accept pet 1002 and
    /// reject pet 1003.
    /// </summary>
    private bool isOk(Data.ItemDefine itemDefine)
    {
        if (itemDefine.petEquipLimit.Count == 0)
        {
            return true;
        }
        for (int i = 0; i < itemDefine.petEquipLimit.Count; i++)
        {
            if (itemDefine.petEquipLimit[i].petId == m_Param.petId)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Removing the listeners stops this closed screen from reacting to later select or install
    /// events.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        EventManager.OnSelectGem.RemoveListener(OnSelectItem);
        EventManager.OnClickInstall.RemoveListener(OnClickInstall);
        // Only the installinscription bundle is recycled here. The public bundle used by the other
        // sprites is left loaded.
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_installinscription"));
    }

}
