/*
 * Trading warehouse screen that lists up to 20 stored items and 5 stored pets and lets the player
 * pick one to retrieve. OnInit registers handlers, configures both ReuseLayouts and then requests
 * the list. OnGetTradeSaveList stores the response lists and rebuilds the layouts, whose cell
 * callbacks fill or blank each cell. Cell clicks arrive through OnClickTradingWarehouse and set
 * the single selection. The action button sends the selection's type and its one-based list
 * position, and a successful reply requests the list again.
 */
using System.Collections.Generic;
using UnityEngine;
using Data;
using SprotoType;

public class UITradingWarehouseScreen : ScreenBase
{
    UITradingWarehouseCtrl m_Ctrl;
    List<ItemInfo> itemInfos = new List<ItemInfo>();
    List<PetInfo> petInfos = new List<PetInfo>();
    /// <summary>
    /// Fixed cell counts; slots beyond the lengths of the server lists are shown empty.
    /// </summary>
    const int MaxItem = 20;
    const int MaxPet = 5;
    /// <summary>
    /// Current selection: at most one of itemInfo and petInfo is non-null, and select is the gou
    /// object of the chosen cell.
    /// </summary>
    ItemInfo itemInfo = null;
    PetInfo petInfo = null;
    GameObject select = null;
    public UITradingWarehouseScreen(ScreenParameter parameter) : base("UITradingWarehouse", parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UITradingWarehouseCtrl;
        OnHuanPi();
    }
    /// <summary>
    /// Assigns sprites to image slots 0 to 12 of the skin, so huanPi.images must hold at least 13
    /// entries in this order. Shared sprites come from the public bundles and the rest from this
    /// screen's bundle, which OnClose recycles.
    /// </summary>
    void OnHuanPi()
    {
        string file = "uispr_uitradingwarehouse";
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(file), "img_dikuang-2");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(file), "img_touxiang_dibu2");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(file), "img_sy_item_yes");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(file), "img_touxiang_dibu3");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(file), "img_sy_arrowyellow");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(file), "img_dikuang-2");
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(file), "img_touxiang_dibu2");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(file), "img_sy_item_yes");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(file), "img_touxiang_dibu3");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
    }
    protected override void OnInit()
    {
        base.OnInit();

        // m_Ctrl must already be set by OnLoadSuccessed, since both calls dereference it; handlers
        // are registered before the request so that its response is caught.
        InitEvent();
        InitScreen();
        ClientSendProtocolMsg.SendGetTradeSaveList();

    }

    void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        EventManager.RegSprotoEvent<RoleTrade_GetTradeSaveList.response>(OnGetTradeSaveList);
        EventManager.RegSprotoEvent<RoleTrade_GetTradeSaveItemPet.response>(OnGetTradeSaveItemPet);
        EventManager.OnClickTradingWarehouse.AddEventListener(OnClickTradingWarehouse);
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            if (itemInfo == null && petInfo == null)
            {
               UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(80033) );
                return;

            }
            // The selection is looked up by reference in the current list; if the list has been
            // replaced since the click and no longer holds that object, the selection is dropped
            // and the tip is shown.
            if (itemInfo != null)
            {
                int index = -1;
                for (int i = 0; i < itemInfos.Count; i++)
                {
                    if (itemInfos[i] == itemInfo)
                    {
                        index = i;
                        break;
                    }
                }
                if (index < 0)
                {
                    itemInfo = null;
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(80033));
                    return;
                }
                // Type 1 is sent for items and 2 for pets, with a one-based position: the third
                // entry (index 2) is sent as 3.
                ClientSendProtocolMsg.SendGetTradeSaveItemPet(1, index + 1);
            }

            else if (petInfo != null)
            {
                int index = -1;
                for (int i = 0; i < petInfos.Count; i++)
                {
                    if (petInfos[i] == petInfo)
                    {
                        index = i;
                        break;
                    }
                }
                if (index < 0)
                {
                    petInfo = null;
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(80033));
                    return;
                }
                ClientSendProtocolMsg.SendGetTradeSaveItemPet(2, index + 1);
            }
        });

    }
    void InitScreen()
    {
        m_Ctrl.reuseItem.cellScreenBase = typeof(UITradingWarehouseItemItemScreen);
        m_Ctrl.reuseItem.onUpdateCell += UpdataItem;
        m_Ctrl.reuseItem.cellCount = MaxItem;

        m_Ctrl.reusePet.cellScreenBase = typeof(UITradingWarehouseItemItemScreen);
        m_Ctrl.reusePet.onUpdateCell += UpdataPet;
        m_Ctrl.reusePet.cellCount = MaxPet;

    }
    void UpdataItem(SubScreenBase subScreen, int index)
    {
        UITradingWarehouseItemItemScreen screen = subScreen as UITradingWarehouseItemItemScreen;
        // An index past the end of the list blanks the cell; e.g. 3 items give filled cells 0 to 2
        // and empty cells 3 to 19.
        if (itemInfos.Count > index)
        {
            screen.UpdataItem(itemInfos[index]);

        }
        else
        {
            screen.UpdataItem(null);
        }
    }
    void UpdataPet(SubScreenBase subScreen, int index)
    {
        UITradingWarehouseItemItemScreen screen = subScreen as UITradingWarehouseItemItemScreen;
        if (petInfos.Count > index)
        {
            screen.UpdataPet(petInfos[index]);
        }
        else
        {
            screen.UpdataPet(null);
        }
    }
    void OnGetTradeSaveList(RoleTrade_GetTradeSaveList.response response)
    {
        // Replaces the lists outright, so a stored selection refers to an object from the previous
        // list.
        itemInfos = response.itemSaveList;
        petInfos = response.petSaveList;
        m_Ctrl.reuseItem.Rebuild(true);
        m_Ctrl.reusePet.Rebuild(true);
    }
    void OnGetTradeSaveItemPet(RoleTrade_GetTradeSaveItemPet.response response)
    {
        // On success the list is fetched again, so both grids show the server's new state.
        if (response.isOK)
        {
            ClientSendProtocolMsg.SendGetTradeSaveList();
        }
    }

    void OnClickTradingWarehouse(ItemInfo _itemInfo, PetInfo _petInfo, GameObject _select)
    {
        // The previous gou object is always hidden first.
        if (select != null)
        {
            select.SetActive(false);
        }
        // Clicking a new item or pet selects it, and clicking the current selection again falls
        // through to the else branch and clears it; e.g. click A selects A, and click A again
        // deselects it.
        if (_itemInfo != null && itemInfo != _itemInfo)
        {
            itemInfo = _itemInfo;
            petInfo = null;
            select = _select;
            select.SetActive(true);

        }
        else if (_petInfo != null && petInfo != _petInfo)
        {
            petInfo = _petInfo;
            itemInfo = null;
            select = _select;
            select.SetActive(true);

        }
        else
        {
            itemInfo = null;
            petInfo = null;
            select = _select;
            select.SetActive(false);
        }

    }
    protected override void OnClose()
    {
        base.OnClose();
        // Mirrors the registrations in InitEvent; only this screen's own bundle is recycled, not
        // the shared public ones.
        EventManager.UnRegSprotoEvent<RoleTrade_GetTradeSaveList.response>(OnGetTradeSaveList);
        EventManager.UnRegSprotoEvent<RoleTrade_GetTradeSaveItemPet.response>(OnGetTradeSaveItemPet);
        EventManager.OnClickTradingWarehouse.RemoveListener(OnClickTradingWarehouse);
        UIAtlasManager.Instance.RecycleUIAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uitradingwarehouse"));
    }

}
