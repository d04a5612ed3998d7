/*
 * Runs the two-party trade window. The left grid shows tradable bag items or pets, built from the
 * Role singleton minus what is already offered. Selecting a cell and pressing sell sends an
 * upload, and the server's upload response replaces the local offer list and reloads the grid. The
 * partner's offer arrives as a server request, OK and Cancel toggle confirmation, and status
 * messages show the finish panel or close the window. OnClose removes every handler registered in
 * InitEvent and tells the server the trade stopped.
 */
using System.Collections.Generic;
using SprotoType;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UITradingScreen : ScreenBase
{
    UITradingCtrl m_Ctrl;

    UITradingScreenParam m_Param;

    //背包及宠物个子数
    const int itemMaxCount = 20;

    /// <summary>
    /// Tradable bag items keyed by itemPos, each holding the count still free to offer. LoadItem
    /// refills it.
    /// </summary>
    Dictionary<long, ItemInfos> itemList = new Dictionary<long, ItemInfos>();

    /// <summary>
    /// Tradable pets keyed by the role's own pet key. LoadPet refills it.
    /// </summary>
    public Dictionary<long, SprotoType.PetInfo> petInfos = new Dictionary<long, SprotoType.PetInfo>();

    //背包或宠物
    int bagAndPet = 0;

    /// <summary>
    /// Captured once when the screen object is built. It is used for bag size, lock checks and
    /// detail lookups.
    /// </summary>
    Role role = Singleton<Role>.Instance;

    /// <summary>
    /// Highlight objects of the currently selected grid cell and own-offer cell. Each one is hidden
    /// when another cell is chosen.
    /// </summary>
    GameObject select;
    GameObject mySelect;

    //上架的物品key
    long m_selectUpItemIndex = 0;
    //上架的宠物key
    long m_selectUpPetIndex = 0;

    //下架的物品key
    long m_selectDownItemIndex = 0;
    //下架的宠物key
    long m_selectDownPetIndex = 0;

    /// <summary>
    /// The local offer as last reported by the server. Besides filling mySell, it filters what
    /// LoadItem and LoadPet list.
    /// </summary>
    List<ItemPet> itemPet = new List<ItemPet>();
    /// <summary>
    /// The partner's offer, filled only from server messages.
    /// </summary>
    List<ItemPet> otherItemPet = new List<ItemPet>();

    long repetitionIndex;

    /// <summary>
    /// True while the local side has confirmed. It suppresses the partner's OK marker.
    /// </summary>
    bool isOK;

    public UITradingScreen(ScreenParameter parameter) : base("UITrading", parameter)
    {

    }

    /// <summary>
    /// Caches the controller and applies the sprites; OnInit reads m_Ctrl afterwards.
    /// </summary>
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UITradingCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// Assigns forty sprites from three atlases by fixed index into huanPi.images, so the list
    /// order must match. Only the uispr_uitrading bundle is released in OnClose.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg7");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitrading"), "img_touxiang_dikuang2");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitrading"), "img_touxiang_dikuang2");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitrading"), "btn_63");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitrading"), "btn_62");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitrading"), "btn_63");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitrading"), "btn_62");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitrading"), "img_anse-TONGYONG");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitrading"), "img_beibaolan");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitrading"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_lock");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitrading"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_16");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_lock3");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_lineshitou20");
        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_lineshitou20");
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_lineshitou20");
        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_lineshitou20");
        m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_lineshitou20");
        m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_lineshitou20");
        m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitrading"), "img_anse-TONGYONG");
        m_Ctrl.huanPi.images[23].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitrading"), "renwutu");
        m_Ctrl.huanPi.images[24].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitrading"), "renwutu3");
        m_Ctrl.huanPi.images[25].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitrading"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[26].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_lock");
        m_Ctrl.huanPi.images[27].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitrading"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[28].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[29].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitrading"), "img_anse-TONGYONG");
        m_Ctrl.huanPi.images[30].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitrading"), "renwutu");
        m_Ctrl.huanPi.images[31].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitrading"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[32].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_lock");
        m_Ctrl.huanPi.images[33].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitrading"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[34].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[35].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big1");
        m_Ctrl.huanPi.images[36].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big2");
        m_Ctrl.huanPi.images[37].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[38].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big2");
        m_Ctrl.huanPi.images[39].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitrading"), "renwutu00");
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UITradingScreenParam;

        // The window starts unconfirmed: waiting on the partner, with Cancel hidden and the finish
        // panel off.
        m_Ctrl.otherWait.SetActive(true);
        m_Ctrl.otherOk.SetActive(false);

        m_Ctrl.btnCancel.SetActiveEx(false);
        m_Ctrl.endObj.SetActive(false);

        InitScreen();
        InitEvent();
        // bagAndPet starts at 0, and OnUpdateItem fills nothing for that value. The item tab's
        // listener from InitEvent is what calls SetMode(1), and the tab is set only after
        // InitEvent has attached that listener.
        m_Ctrl.Item.isOn = true;
        m_Ctrl.otherName.text = m_Param.name;
    }

    /// <summary>
    /// Data is loaded before the layouts are configured. The grid always has itemMaxCount cells,
    /// while both offer lists start empty and grow from server messages.
    /// </summary>
    void InitScreen()
    {
        LoadItem();
        LoadPet();

        m_Ctrl.reuseLayout.cellScreenBase = typeof(UITradingBagItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = itemMaxCount;

        m_Ctrl.mySell.cellScreenBase = typeof(UITradingMySellItemScreen);
        m_Ctrl.mySell.onUpdateCell += OnUpdateMySell;
        m_Ctrl.mySell.cellCount = 0;

        m_Ctrl.otherSell.cellScreenBase = typeof(UITradingMySellItemScreen);
        m_Ctrl.otherSell.onUpdateCell += OnUpdateOtherSell;
        m_Ctrl.otherSell.cellCount = 0;
    }

    void InitEvent()
    {
        m_Ctrl.btnClose.onClick.AddListener(OnClosePanl);
        EventManager.OnClickTradingItem.AddEventListener(OnClickTradingItem);
        EventManager.OnClickTradingPet.AddEventListener(OnClickTradingPet);
        EventManager.OnClickInputOk.AddEventListener(OnClickInputOk);
        EventManager.OnClickMySellItem.AddEventListener(OnClickMySellItem);
        // Server replies (response types) and server-pushed messages (request types) go to
        // handlers that refresh the offer lists and the trade state.
        EventManager.RegSprotoEvent<RoleTrade_TradeUploadThing.response>(OnTradeUploadThing);
        EventManager.RegSprotoEvent<RoleTrade_TradeChangeThing.request>(OnTradeChangeThing);
        EventManager.RegSprotoEvent<RoleTrade_TradeGetItemInfo.response>(OnTradeGetItemInfo);
        EventManager.RegSprotoEvent<RoleTrade_TradeGetPetInfo.response>(OnTradeGetPetInfo);
        EventManager.RegSprotoEvent<RoleTrade_TradeSureSend.request>(OnTradeSureSend);
        EventManager.RegSprotoEvent<RoleTrade_TradeHandleing.request>(OnTradeHandleing);
        EventManager.RegSprotoEvent<RoleTrade_TradeStopSend.request>(OnTradeStopSend);
        // Any change pushed to the role's items or pets reloads the matching list and redraws the
        // grid.
        MessageRoute.Reg(typeof(Item_ItemInfo.request), ItemInfoRequest);
        MessageRoute.Reg(typeof(Pet_PetInfo.request), PetInfoRequest);

        // The item tab reacts only to being switched on, while the pet tab calls SetMode(2) on
        // every change.
        m_Ctrl.Item.onValueChanged.AddListener((v) => { if (v) { SetMode(1); } });
        m_Ctrl.pet.onValueChanged.AddListener((v) => { SetMode(2); });

        m_Ctrl.btnSell.onClick.AddListener(() =>
        {
            // Item mode needs a selected index. It reads the item from the role, whose indexer
            // throws if the index is gone, and then looks up the item's free count in itemList. A
            // null result means the item is no longer listed, and nothing happens.
            if (bagAndPet == 1)
            {
                if (m_selectUpItemIndex <= 0)
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(30734), true); return;
                }

                ItemInfo item = role.itemInfos[m_selectUpItemIndex];
                ItemInfos itemInfos = GetItemInfo(item.itemId, item.itemIndex);
                if (itemInfos == null)
                {
                    return;
                }

                // The lock only counts when the optional lock field is present.
                if (item.HasItemLock && item.itemLock)
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(33945), true);
                    return;
                }


                // A stack of more than one opens the quantity screen, capped at the free count,
                // and its OK reaches OnClickInputOk. A single unit uploads at once, and a free
                // count of 0 does nothing.
                if (itemInfos.count > 1)
                {
                    SingletonMono<GameUIManager>.Instance.OpenUI<UITradingInputScreen>(new UITradingInputScreenParam(item, itemInfos.count), true);
                }
                else if (itemInfos.count == 1)
                {
                    OnClickInputOk(1);
                }
            }
            else if (bagAndPet == 2)
            {
                // Pet mode always uploads type 2 with count 1 and then clears both pending
                // selections.
                if (m_selectUpPetIndex <= 0)
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(30734), true); return;
                }

                if (role.petInfos[m_selectUpPetIndex].HasPetLock && role.petInfos[m_selectUpPetIndex].petLock > 0)
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(33945), true);
                    return;
                }
                ClientSendProtocolMsg.SendTradeUploadThing(2, m_selectUpPetIndex, 1);

                m_selectUpPetIndex = 0;
                m_selectUpItemIndex = 0;
            }
        });


        m_Ctrl.btnUnSell.onClick.AddListener(() =>
        {
            // An upload with count 0 withdraws the selected offer. An item selection takes
            // precedence over a pet selection, and both are cleared afterwards.
            if (m_selectDownItemIndex <= 0 && m_selectDownPetIndex <= 0)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(30736), true); return;
            }
            if (m_selectDownItemIndex > 0)
            {
                ClientSendProtocolMsg.SendTradeUploadThing(1, m_selectDownItemIndex, 0);
            }
            else if (m_selectDownPetIndex > 0)
            {
                ClientSendProtocolMsg.SendTradeUploadThing(2, m_selectDownPetIndex, 0);
            }

            m_selectDownItemIndex = 0;
            m_selectDownPetIndex = 0;
        });

        // Confirming hides every editing button and shows Cancel. Cancel restores those buttons
        // and withdraws the confirmation by sending false.
        m_Ctrl.btnOk.onClick.AddListener(() =>
        {
            isOK = true;
            m_Ctrl.btnSell.SetActiveEx(false);
            m_Ctrl.btnOk.SetActiveEx(false);
            m_Ctrl.btnUnSell.SetActiveEx(false);
            m_Ctrl.btnCancel.SetActiveEx(true);
            ClientSendProtocolMsg.SendTradeSure(true);
        });

        m_Ctrl.btnCancel.onClick.AddListener(() =>
        {
            isOK = false;
            m_Ctrl.btnSell.SetActiveEx(true);
            m_Ctrl.btnOk.SetActiveEx(true);
            m_Ctrl.btnUnSell.SetActiveEx(true);
            m_Ctrl.btnCancel.SetActiveEx(false);
            ClientSendProtocolMsg.SendTradeSure(false);
        });
    }

    protected override void OnClickMask()
    {
        OnClosePanl();
    }

    /// <summary>
    /// Linear search on both itemId and itemIndex. It returns null when the item is not listed, for
    /// example after its whole stack was offered.
    /// </summary>
    ItemInfos GetItemInfo(long itemId, long itemIndex)
    {
        foreach (var item in itemList)
        {
            if (item.Value.ItemInfo.itemId == itemId && item.Value.ItemInfo.itemIndex == itemIndex)
            {
                return item.Value;
            }
        }
        return null;
    }

    //mode=1背包 mode=2宠物
    void SetMode(int mode)
    {
        // Both modes rebuild the same grid; OnUpdateItem chooses items or pets from bagAndPet.
        bagAndPet = mode;
        if (mode == 1)
        {
            m_Ctrl.reuseLayout.Rebuild(true);
        }
        else if (mode == 2)
        {
            m_Ctrl.reuseLayout.Rebuild(true);
        }
    }

    /// <summary>
    /// Records the item's itemIndex for the next sell press and moves the grid highlight to this
    /// cell.
    /// </summary>
    void OnClickTradingItem(ItemInfo _info, long index, GameObject _select)
    {
        SetSelect(_select);
        m_selectUpItemIndex = index;
    }

    void OnClickTradingPet(SprotoType.PetInfo _info, long index, GameObject _select)
    {
        SetSelect(_select);
        m_selectUpPetIndex = index;
    }

    /// <summary>
    /// Replaces the local offer with the server's lists: items first as type 1, then pets as type 2
    /// carrying trans and level. The grid data is then reloaded, because the offer changes which
    /// items LoadItem counts as free and how many units.
    /// </summary>
    void OnTradeUploadThing(RoleTrade_TradeUploadThing.response response)
    {
        itemPet.Clear();
        foreach (var item in response.itemList)
        {
            ItemPet _ItemPet = new ItemPet();
            _ItemPet.type = 1;
            _ItemPet.id = item.Value.id;
            _ItemPet.count = item.Value.count;
            _ItemPet.index = item.Value.index;
            itemPet.Add(_ItemPet);
        }
        foreach (var item in response.petList)
        {
            ItemPet _ItemPet = new ItemPet();
            _ItemPet.type = 2;
            _ItemPet.id = item.Value.id;
            _ItemPet.count = item.Value.count;
            _ItemPet.index = item.Value.index;
            _ItemPet.trans = item.Value.trans;
            _ItemPet.level = item.Value.level;
            itemPet.Add(_ItemPet);
        }

        m_Ctrl.mySell.cellCount = itemPet.Count;
        m_Ctrl.mySell.Rebuild(true);

        LoadItem();
        m_Ctrl.reuseLayout.Rebuild(true);
        LoadPet();
        m_Ctrl.reuseLayout.Rebuild(true);
    }

    /// <summary>
    /// Same conversion as OnTradeUploadThing but for the partner's offer, and only otherSell is
    /// redrawn.
    /// </summary>
    void OnTradeChangeThing(RoleTrade_TradeChangeThing.request request)
    {
        otherItemPet.Clear();
        foreach (var item in request.itemList)
        {
            ItemPet _ItemPet = new ItemPet();
            _ItemPet.type = 1;
            _ItemPet.id = item.Value.id;
            _ItemPet.count = item.Value.count;
            _ItemPet.index = item.Value.index;
            otherItemPet.Add(_ItemPet);
        }
        foreach (var item in request.petList)
        {
            ItemPet _ItemPet = new ItemPet();
            _ItemPet.type = 2;
            _ItemPet.id = item.Value.id;
            _ItemPet.count = item.Value.count;
            _ItemPet.index = item.Value.index;
            _ItemPet.trans = item.Value.trans;
            _ItemPet.level = item.Value.level;
            otherItemPet.Add(_ItemPet);
        }

        m_Ctrl.otherSell.cellCount = otherItemPet.Count;
        m_Ctrl.otherSell.Rebuild(true);
    }

    /// <summary>
    /// Shows details of a thing in the partner's offer, as requested from OnClickMySellItem.
    /// </summary>
    void OnTradeGetItemInfo(RoleTrade_TradeGetItemInfo.response response)
    {
        UITool.OpenUIItemDetailsScreen(response.itemInfo.itemId, response.itemInfo, EUIItemMode.Look);
    }

    void OnTradeGetPetInfo(RoleTrade_TradeGetPetInfo.response response)
    {
        UITool.OpenUIPetDetailsScreen(response.petInfo.petId, response.petInfo);
    }

    /// <summary>
    /// The wait marker shows while the partner has not confirmed. The OK marker shows only when the
    /// partner has confirmed and the local side has not. For example, sure true with isOK false
    /// shows OK, while sure true with isOK true hides both markers.
    /// </summary>
    void OnTradeSureSend(RoleTrade_TradeSureSend.request request)
    {
        m_Ctrl.otherWait.SetActive(!request.sure);
        m_Ctrl.otherOk.SetActive(request.sure && !isOK);
    }

    /// <summary>
    /// Status 1 shows the finish panel and leaves the window open, status 2 closes it, and any
    /// other value is ignored.
    /// </summary>
    void OnTradeHandleing(RoleTrade_TradeHandleing.request request)
    {
        //==1时交易成功 ==2 交易取消
        if (request.stauts == 1)
        {
            m_Ctrl.endObj.SetActive(true);
        }
        else if (request.stauts == 2)
        {
            CloseSelf();
        }
    }

    /// <summary>
    /// Shows a tip and closes; the close path also sends SendTradeStop.
    /// </summary>
    void OnTradeStopSend(RoleTrade_TradeStopSend.request request)
    {
        UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70711), true);
        CloseSelf();
    }

    #region request

    private void ItemInfoRequest(MessageRouteArg arg)
    {
        LoadItem();

        m_Ctrl.reuseLayout.Rebuild(true);
    }

    private void PetInfoRequest(MessageRouteArg arg)
    {
        LoadPet();
        m_Ctrl.reuseLayout.Rebuild(true);
    }

    #endregion

    /// <summary>
    /// For the local offer, records the entry as the withdraw selection (type 1 as an item,
    /// anything else as a pet), moves the offer highlight and opens details from the role's own
    /// data, which must still hold that index. For the partner's offer, it only asks the server for
    /// details when the index is positive, and the highlight stays as it was.
    /// </summary>
    void OnClickMySellItem(ItemPet itemPet, bool isMe, GameObject _select)
    {
        if (isMe && itemPet.type == 1)
        {
            m_selectDownPetIndex = 0;
            m_selectDownItemIndex = itemPet.index;
        }
        else if (isMe)
        {
            m_selectDownItemIndex = 0;
            m_selectDownPetIndex = itemPet.index;
        }

        if (isMe)
        {
            if (mySelect)
            {
                mySelect.SetActive(false);
            }
            mySelect = _select;
            mySelect.SetActive(true);

            if (m_selectDownItemIndex > 0)
            {
                ItemInfo itemInfo = role.itemInfos[m_selectDownItemIndex];
                UITool.OpenUIItemDetailsScreen(itemInfo.itemId, itemInfo, EUIItemMode.Look);
            }
            else if (m_selectDownPetIndex > 0)
            {
                SprotoType.PetInfo petInfos = role.petInfos[m_selectDownPetIndex];
                UITool.OpenUIPetDetailsScreen(petInfos.petId, petInfos);
            }
        }
        else
        {
            if (itemPet.type == 1 && itemPet.index > 0)
            {
                ClientSendProtocolMsg.SendTradeGetItemInfo(itemPet.index);
            }
            else if (itemPet.type != 1 && itemPet.index > 0)
            {
                ClientSendProtocolMsg.SendTradeGetPetInfo(itemPet.index);
            }
        }
    }

    /// <summary>
    /// Handles both the OnClickInputOk event and direct single-unit sells. Any broadcast of that
    /// event while this window is open uploads the selected item as type 1. A count of 0 or below
    /// sends nothing and keeps the selection.
    /// </summary>
    void OnClickInputOk(int count)
    {
        if (count > 0)
        {
            ClientSendProtocolMsg.SendTradeUploadThing(1, m_selectUpItemIndex, count);
            m_selectUpItemIndex = 0;
            m_selectUpPetIndex = 0;
        }
    }

    /// <summary>
    /// Keeps a single grid cell highlighted. The Unity null check skips a previous object that is
    /// missing or destroyed.
    /// </summary>
    void SetSelect(GameObject _select)
    {
        if (select)
        {
            select.SetActive(false);
        }
        select = _select;
        select.SetActive(true);
    }

    /// <summary>
    /// Lists bag items with bind 0 and subtracts what is already offered under the same itemId and
    /// itemIndex. For example, a stack of 5 with 2 offered lists 3, and with all 5 offered it is
    /// left out. Entries are keyed by itemPos, so two listed items sharing a position make
    /// Dictionary.Add throw.
    /// </summary>
    void LoadItem()
    {
        itemList.Clear();

        if (itemPet.Count > 0)
        {
            foreach (var item in Singleton<Role>.Instance.itemInfos)
            {
                bool isAdd = true;
                long count = item.Value.overlay;

                foreach (var val in itemPet)
                {
                    // When any offer exists, an item outside the bag or one that is bound is
                    // rejected. The check runs once per offer entry, so the last matching entry
                    // decides the count.
                    if (item.Value.itemStorge == (int)ItemStorge.BAG && item.Value.bind == 0)
                    {
                        if (item.Value.itemId == val.id && item.Value.itemIndex == val.index)
                        {
                            count = item.Value.overlay - val.count;
                            if (count > 0)
                            {
                                isAdd = true;
                            }
                            else
                            {
                                isAdd = false;
                            }
                        }
                    }
                    else
                    {
                        isAdd = false;
                    }
                }

                if (isAdd)
                {
                    ItemInfos itemInfos = new ItemInfos();
                    itemInfos.ItemInfo = item.Value;
                    itemInfos.count = count;
                    itemList.Add(item.Value.itemPos, itemInfos);
                }
            }
        }
        else
        {
            foreach (var item in Singleton<Role>.Instance.itemInfos)
            {
                if (item.Value.itemStorge == (int)ItemStorge.BAG && item.Value.bind == 0)
                {
                    ItemInfos itemInfos = new ItemInfos();
                    itemInfos.ItemInfo = item.Value;
                    itemInfos.count = item.Value.overlay;
                    itemList.Add(item.Value.itemPos, itemInfos);
                }
            }
        }
    }

    /// <summary>
    /// Keeps pets with status 1 and bind 0 that are not in the current offer, matching on petId and
    /// petIndex.
    /// </summary>
    void LoadPet()
    {
        petInfos.Clear();

        foreach (var item in Singleton<Role>.Instance.petInfos)
        {
            bool isAdd = true;
            foreach (var val in itemPet)
            {
                if (item.Value.status == 1 && item.Value.bind == 0)
                {
                    if (item.Value.petId == val.id && item.Value.petIndex == val.index)
                    {
                        isAdd = false;
                    }
                }
                else
                {
                    isAdd = false;
                }
            }

            if (isAdd && item.Value.status == 1 && item.Value.bind == 0)
            {
                petInfos.Add(item.Key, item.Value);
            }
        }
    }

    /// <summary>
    /// Grid cells are zero-based while itemList is looked up at index + 1, so cell 0 shows position
    /// 1. A cell at or past bagNum is drawn locked; with bagNum 12, cells 12 to 19 are locked.
    /// Empty positions pass -1 and render blank.
    /// </summary>
    private void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        UITradingBagItemScreen screen = screenBase as UITradingBagItemScreen;
        if (bagAndPet == 1)
        {
            if (itemList.ContainsKey(index + 1))
            {
                screen.UpdataBag(itemList[index + 1].ItemInfo.itemId, index + 1, itemList[index + 1].ItemInfo.itemIndex, index >= role.roleAttr.bagNum, itemList[index + 1].ItemInfo, itemList[index + 1].count);
            }
            else
            {
                screen.UpdataBag(-1, index + 1, -1, index >= role.roleAttr.bagNum, null, 0);
            }
        }
        else if (bagAndPet == 2)
        {
            // Pet cells use the cell index itself as the key into petInfos, and a missing key
            // renders an empty cell.
            if (petInfos.ContainsKey(index))
            {
                screen.UpdataPet(petInfos[index], petInfos[index].petIndex);
            }
            else
            {
                screen.UpdataPet(null, index);
            }
        }
    }

    /// <summary>
    /// cellCount is set to the list's length before each rebuild, which keeps index in range.
    /// </summary>
    private void OnUpdateMySell(SubScreenBase screenBase, int index)
    {
        UITradingMySellItemScreen screen = screenBase as UITradingMySellItemScreen;
        screen.Updata(itemPet[index], true);
    }

    private void OnUpdateOtherSell(SubScreenBase screenBase, int index)
    {
        UITradingMySellItemScreen screen = screenBase as UITradingMySellItemScreen;
        screen.Updata(otherItemPet[index], false);
    }

    /// <summary>
    /// Closing needs confirmation, and only Yes closes the window.
    /// </summary>
    void OnClosePanl()
    {
        SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(70469), (result) =>
        {
            if (result == EResult.Yes)
            {
                CloseSelf();
            }
        }, null, EBoxStyle.YesNo, true), true);
    }

    /// <summary>
    /// Removes every listener added in InitEvent, then tells the server the trade stopped. This
    /// happens on every close, including closes triggered by the server's own cancel or stop
    /// messages.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        EventManager.OnClickTradingItem.RemoveListener(OnClickTradingItem);
        EventManager.OnClickTradingPet.RemoveListener(OnClickTradingPet);
        EventManager.OnClickInputOk.RemoveListener(OnClickInputOk);
        EventManager.OnClickMySellItem.RemoveListener(OnClickMySellItem);
        EventManager.UnRegSprotoEvent<RoleTrade_TradeUploadThing.response>(OnTradeUploadThing);
        EventManager.UnRegSprotoEvent<RoleTrade_TradeChangeThing.request>(OnTradeChangeThing);
        EventManager.UnRegSprotoEvent<RoleTrade_TradeGetItemInfo.response>(OnTradeGetItemInfo);
        EventManager.UnRegSprotoEvent<RoleTrade_TradeGetPetInfo.response>(OnTradeGetPetInfo);
        EventManager.UnRegSprotoEvent<RoleTrade_TradeSureSend.request>(OnTradeSureSend);
        EventManager.UnRegSprotoEvent<RoleTrade_TradeHandleing.request>(OnTradeHandleing);
        EventManager.UnRegSprotoEvent<RoleTrade_TradeStopSend.request>(OnTradeStopSend);
        MessageRoute.UnReg(typeof(Item_ItemInfo.request), ItemInfoRequest);
        MessageRoute.UnReg(typeof(Pet_PetInfo.request), PetInfoRequest);

        ClientSendProtocolMsg.SendTradeStop();

        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitrading"));
    }
}
