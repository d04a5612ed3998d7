/*
 * Shows a role's private or public item depot one page at a time. OnInit registers event and
 * protocol handlers, and SetMode asks the server for the current page. When the matching page
 * reply arrives, OnGetNewItemDepotInfo fills NewItemInfos by slot position and rebuilds the
 * 20-cell reuse layout, and OnUpdateItem draws each cell from that dictionary. Saves, take-outs,
 * drag swaps and unlocks send requests, and their replies call SetMode again to refetch the page.
 * Page indices are 1-based and wrap between 1 and the role's unlocked page count. OnDestroy
 * removes the listeners that InitFEvent added.
 */
using SprotoType;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Opening parameters: the depot side to show first and the role whose depots are shown. OnInit
/// copies the role, and InitScreen reads the mode to switch on the matching tab.
/// </summary>
public class UIBagRespotiScreenParam : ScreenParameter
{
    public EUIBagRespotiMode mode;
    public Role role;
    public UIBagRespotiScreenParam(EUIBagRespotiMode _mode, Role role)
    {
        mode = _mode;
        this.role = role;
    }
}

public class UIBagRespotiScreen : SubScreenBase
{
    UIBagRespotiCtrl m_Ctrl;
    UIBagRespotiScreenParam m_Param;
    /// <summary>
    /// Current 1-based page of the private depot. It is kept apart from the public page so that
    /// switching tabs returns to the last page viewed on each side.
    /// </summary>
    int respotiPageIndex = 1;
    int publicRespotiPageIndex = 1;
    /// <summary>
    /// Cells per page. InitScreen gives the layout this count, and OnUpdateItem maps cell index i
    /// to slot position i+1, so slots 1 to 20 are shown.
    /// </summary>
    const int itemMaxCount = 20;

    EUIBagRespotiMode mode;
    List<ItemDepotInfo> itemDepotInfos = new List<ItemDepotInfo>();
    List<ItemDepotInfo> itemPublicDepotInfos = new List<ItemDepotInfo>();
    List<ItemInfo> itemInfos = new List<ItemInfo>();
    /// <summary>
    /// Items of the page on screen, keyed by 1-based slot position. OnGetNewItemDepotInfo replaces
    /// the contents, and OnItemSwap adds empty entries for slots it looks up.
    /// </summary>
    Dictionary<long,ItemInfo> NewItemInfos=new Dictionary<long, ItemInfo>();
    long addItemDepotIndex;
    /// <summary>
    /// First item picked in a two-click swap. An itemId of 0 or less means nothing is picked, and
    /// every sent swap resets itemId to -1.
    /// </summary>
    ItemInfo lastItemInfo = new ItemInfo();
    Role role;
    /// <summary>
    /// uniqueIndex of the item just saved. OnUpdateItem highlights the cell holding it once and
    /// then sets this back to -1.
    /// </summary>
    long saveIndex;
    long delItemIndex;
    /// <summary>
    /// Slot of the first pick in a swap, or -1 when none. Because it is static, it is shared by
    /// every instance of this screen.
    /// </summary>
    public static long lastItemPos = -1;

    public UIBagRespotiScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        // These casts must come first, because every later step reads m_Ctrl, m_Param or role.
        m_Ctrl = ctrl as UIBagRespotiCtrl;
        m_Param = param as UIBagRespotiScreenParam;
        role = m_Param.role;
        // Asks the server whether the public depot may be used. The PublicDepotSafeFlg reply goes
        // to the OnItemDepotGet overload, which enables or disables the public tab.
        ClientSendProtocolMsg.SendPublicDepotSafeFlg(ClientSendProtocolMsg.EPublicDepotSafeFlgType.Item, role.roleAttr.rid);
        InitFEvent();

        // InitEvent runs before InitScreen. If setting a tab's isOn raises onValueChanged, the
        // listener that calls SetMode and requests the first page is then already attached.
        InitEvent();
        InitScreen();
        // The editor marker starts from UIBagBoxScreen's static isEditor flag. Later changes
        // arrive through the OnClickBagEditor event.
        OnSetMode(UIBagBoxScreen.isEditor ? EBagMode.Editor : EBagMode.Normal);
    }

    /// <summary>
    /// 设置roleid
    /// </summary>
    /// <param name="_role"></param>
    public void SetRole(Role _role)
    {
        // Switching to the same role id does nothing. Otherwise it re-checks the public safe flag
        // and reloads the current side. The page indices are kept, and SetMode clamps them to the
        // new role's page count.
        if (role.roleAttr.rid == _role.roleAttr.rid)
        {
            return;
        }
        role = _role;
        ClientSendProtocolMsg.SendPublicDepotSafeFlg(ClientSendProtocolMsg.EPublicDepotSafeFlgType.Item, role.roleAttr.rid);
        SetMode(mode);
    }

    void GetData(Dictionary<long, ItemDepotInfo> ItemDepotInfo)
    {
        // Replaces the private list with the dictionary's values. Clearing first keeps entries
        // from an earlier refresh out of the list.
        itemDepotInfos.Clear();
        itemDepotInfos.AddRange(ItemDepotInfo.Values);
    }

    void GetDataPublic(Dictionary<long, ItemDepotInfo> ItemDepotInfo)
    {
        itemPublicDepotInfos.Clear();
        itemPublicDepotInfos.AddRange(ItemDepotInfo.Values);
    }
    private void InitFEvent()
    {
        // Event-manager listeners and protocol response handlers registered here are called back
        // by the event manager and the network layer. Each needs a matching removal in
        // UnInitFEvent.
        EventManager.OnClickItemDetailsFunc.AddEventListener(OnClickItemDetailsFunc);
        EventManager.OnRefreshDepot.AddEventListener(OnRefreshDepot);
        EventManager.OnRefreshPublicDepot.AddEventListener(OnRefreshPublicDepot);
        EventManager.OnShowBagName.AddEventListener(OnShowBagName);
        EventManager.OnClickBagEditor.AddEventListener(OnSetMode);
        EventManager.OnBagNewDepot.AddEventListener(OnGetNewItemDepotInfo);
        EventManager.OnItemSwap.AddEventListener(OnItemSwap);
        EventManager.RegSprotoEvent<Item_NewItemDepotUnlock.response>(OnDepotUnlock);
        EventManager.RegSprotoEvent<Item_PublicDepotSafeFlg.response>(OnItemDepotGet);
        EventManager.RegSprotoEvent<ItemHandle_SaveItemToNewDepot.response>(OnSaveItemToNewDepot);
        EventManager.RegSprotoEvent<ItemHandle_GetItemToNewDepot.response>(OnGetItemToNewDepot);
        EventManager.RegSprotoEvent<ItemHandle_SortItemToNewDepot.response>(OnSortItemToNewDepot);
    }

    private void UnInitFEvent()
    {
        // Removes every one of the twelve registrations made in InitFEvent. It is called from
        // OnDestroy so that no handler reaches this screen after it is gone.
        EventManager.OnShowBagName.RemoveListener(OnShowBagName);
        EventManager.OnClickItemDetailsFunc.RemoveListener(OnClickItemDetailsFunc);
        EventManager.OnRefreshDepot.RemoveListener(OnRefreshDepot);
        EventManager.OnRefreshPublicDepot.RemoveListener(OnRefreshPublicDepot);
        EventManager.OnClickBagEditor.RemoveListener(OnSetMode);
        EventManager.OnItemSwap.RemoveListener(OnItemSwap);
        EventManager.UnRegSprotoEvent<Item_NewItemDepotUnlock.response>(OnDepotUnlock);
        EventManager.UnRegSprotoEvent<Item_PublicDepotSafeFlg.response>(OnItemDepotGet);
        EventManager.OnBagNewDepot.RemoveListener(OnGetNewItemDepotInfo);
        EventManager.UnRegSprotoEvent<ItemHandle_SaveItemToNewDepot.response>(OnSaveItemToNewDepot);
        EventManager.UnRegSprotoEvent<ItemHandle_GetItemToNewDepot.response>(OnGetItemToNewDepot);
        EventManager.UnRegSprotoEvent<ItemHandle_SortItemToNewDepot.response>(OnSortItemToNewDepot);
    }

    private void OnShowBagName(bool show)
    {
        // Applies the name visibility to every cell the reuse layout currently holds. Each cell is
        // cast to UIBagBaseItemScreen.
        foreach (var item in m_Ctrl.reuseLayout.subScreenList)
        {
            (item as UIBagBaseItemScreen).SetName(show);
        }
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="itemId"></param>
    /// <param name="funcId"></param>
    /// <param name="itemIndex"></param>
    /// <param name="itemNum"></param>

    private void OnClickItemDetailsFunc(long itemId, long funcId, long itemIndex, int itemNum)
    {
        int addIndex;
        // Acts only when the parent screen is a UIBagPanelScreen in Repository mode. With any
        // other parent, or any other bag mode, the click is ignored here.
        UIBagPanelScreen screen = ctrl.parentScreen as UIBagPanelScreen;
        if (screen != null)
        {
            if (screen.mode != EUIBagMode.Repository)
            {
                return;
            }
        }
        else
        {
            return;
        }
        // funcId 1029 sends a request to save a bag item into the depot page on screen. funcId
        // 1030 sends a request to take a depot item out. Other ids do nothing here.
        if (funcId == 1029)
        {
            if (mode == EUIBagRespotiMode.Public)
            {
                // In the public depot, a save is refused with a tip if the item's config or the
                // role's bag entry at itemIndex has banPubDepot set.
                if (Common.m_Configs.GetItemByID(itemId,null).banPubDepot || role.itemInfos[(int)itemIndex].banPubDepot)
                {
                    UITool.ShowRollTipMsgBox(
                        string.Format(
                            LanguageUtil.GetLanguageMsgByID(31487),
                            SingletonTemplate<DataManager>.Instance.GetItemNameById(itemId)), true);
                    return;
                }
            }
            int pageIndex=1;
            if (mode == EUIBagRespotiMode.Public)
            {
                pageIndex = publicRespotiPageIndex;
            }
            else
            {
                pageIndex = respotiPageIndex;
            }

            // The save targets the current page of the current side. The reply comes back through
            // OnSaveItemToNewDepot.
            ClientSendProtocolMsg.SendNewSaveItemToNewDepot(pageIndex, mode == EUIBagRespotiMode.Public, itemIndex, role.roleAttr.rid);
        }
        else if (funcId == 1030)
        {
            ItemInfo info = null;
            // Finds the depot item by uniqueIndex among the entries on the page, not by dictionary
            // key. A miss gives null and goes straight to the take-out request.
            info = GetNewInfo(itemIndex);
            addIndex =1;
            if(mode==EUIBagRespotiMode.Public) {
                addIndex =publicRespotiPageIndex;
            }
            else
            {
                addIndex =respotiPageIndex;
            }
            if (info != null)
            {
                if (info.limitTime > 0)
                {
                    // An expired limited item triggers a notice first. For example, limitTime 1000
                    // with the server time at 1200 gives -200, which is below 0, so the box opens.
                    // A limitTime of 0 skips the check. The box uses the Yes style, and its
                    // callback sends the request without reading the result.
                    if (info.limitTime -SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds < 0)
                    {
                        SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(31907), (result) =>
                        {
                            ClientSendProtocolMsg.SendNewGetItemToNewDepot(addIndex, mode == EUIBagRespotiMode.Public, itemIndex,role.roleAttr.rid);

                        }, null, EBoxStyle.Yes, true));
                    }
                    else
                    {
                        ClientSendProtocolMsg.SendNewGetItemToNewDepot(addIndex, mode == EUIBagRespotiMode.Public, itemIndex, role.roleAttr.rid);
                    }
                }
                else
                {
                    ClientSendProtocolMsg.SendNewGetItemToNewDepot(addIndex, mode == EUIBagRespotiMode.Public, itemIndex, role.roleAttr.rid);
                }

            }
            else
            {
                ClientSendProtocolMsg.SendNewGetItemToNewDepot(addIndex, mode == EUIBagRespotiMode.Public, itemIndex, role.roleAttr.rid);
            }
        }
    }

    ItemInfo GetItemInfo(long _index)
    {
        // Linear search by itemDepotIndex in the list for the current side. It returns that
        // entry's itemInfo, or null when no entry matches.
        ItemInfo info = null;
        if (mode == EUIBagRespotiMode.Public)
        {
            for (int i = 0; i < itemPublicDepotInfos.Count; i++)
            {
                if (itemPublicDepotInfos[i].itemDepotIndex == _index)
                {
                    return itemPublicDepotInfos[i].itemInfo;
                }
            }
        }
        else
        {
            for (int i = 0; i < itemDepotInfos.Count; i++)
            {
                if (itemDepotInfos[i].itemDepotIndex == _index)
                {
                    return itemDepotInfos[i].itemInfo;
                }
            }
        }
        return info;
    }

    ItemInfo GetNewInfo(long _index)
    {
        // Scans the values for a matching uniqueIndex, because NewItemInfos is keyed by slot
        // position. It returns null when nothing matches.
        foreach(var item in NewItemInfos) {
            if (item.Value.uniqueIndex == _index)
            {
                return item.Value;
            }
        }
        return null;
    }
    ItemSet NewGetItemInfo(long _index)
    {
        // Searches the role's bag-storage items for the given itemIndex and returns the first
        // match, or null.
        foreach (var item in SingletonTemplate<DataManager>.Instance.GetBagAllItem(role.roleAttr.rid, ItemStorge.BAG))
        {
            if (item.Value.itemIndex == _index)
            {
                return item.Value;
            }
        }
        return null;
    }

    private void OnRefreshDepot(long rid,Dictionary<long, ItemDepotInfo> ItemDepotInfo)
    {
        // Refreshes for other roles are dropped, so only the role being shown updates the lists.
        if (rid != role.roleAttr.rid)
        {
            return;
        }
        GetData(ItemDepotInfo);
        m_Ctrl.reuseLayout.Rebuild(false, false, false, false);
    }
    
    
    private void OnRefreshPublicDepot(long rid,Dictionary<long, ItemDepotInfo> ItemDepotInfo)
    {
        if (rid != role.roleAttr.rid)
        {
            return;
        }

        GetDataPublic(ItemDepotInfo);
        m_Ctrl.reuseLayout.Rebuild(false, false, false, false);
    }

    private void OnGetNewItemDepotInfo(long rid,ItemHandle_GetNewItemDepotInfo.response response)
    {
        if (role.roleAttr.rid != rid)
        {
            return;
        }
        // A reply is used only if it is successful and matches both the side and the page now on
        // screen. A late reply for a page the user has already left is dropped.
        if (response.isOK)
        {
            if (response.isPublic == true && mode == EUIBagRespotiMode.Public)
            {
                if (publicRespotiPageIndex == response.page)
                {
                    // The page replaces the old contents. If two items report the same itemPos,
                    // the first one is kept.
                    NewItemInfos.Clear();
                    foreach (var item in response.itemInfoList)
                    {
                        if (!NewItemInfos.ContainsKey(item.Value.itemPos))
                        {
                            NewItemInfos.Add(item.Value.itemPos, item.Value);
                        }
                    }
                    m_Ctrl.reuseLayout.Rebuild(false, false, false, false);
                }
            }
            else if (response.isPublic == false && mode == EUIBagRespotiMode.Private)
            {
                if (respotiPageIndex == response.page)
                {
                    NewItemInfos.Clear();
                    foreach (var item in response.itemInfoList)
                    {
                        if (!NewItemInfos.ContainsKey(item.Value.itemPos))
                        {
                            NewItemInfos.Add(item.Value.itemPos, item.Value);
                        }
                    }
                    m_Ctrl.reuseLayout.Rebuild(false, false, false, false);

                }
            }
        }
    }

    private void OnSaveItemToNewDepot(ItemHandle_SaveItemToNewDepot.response response)
    {
        if (response.isOK)
        {
            // On success for the side and page on screen, it records the saved item's uniqueIndex
            // for the one-time highlight. SetMode then refetches the page so the new item appears.
            if (response.isPublic == true && mode == EUIBagRespotiMode.Public)
            {
                if (publicRespotiPageIndex == response.page)
                {
                    saveIndex = response.uniqueIndex;
                    SetMode(EUIBagRespotiMode.Public);
                }

            }
            else if (response.isPublic == false && mode == EUIBagRespotiMode.Private)
            {
                if (respotiPageIndex == response.page)
                {
                    saveIndex = response.uniqueIndex;
                    SetMode(EUIBagRespotiMode.Private);


                }
            }
        }
    }

    private void OnGetItemToNewDepot(ItemHandle_GetItemToNewDepot.response response)
    {
        if (response.isOK)
        {
            // A successful take-out on the page on screen refetches that page through SetMode.
            if (response.isPublic == true && mode == EUIBagRespotiMode.Public)
            {
                if (publicRespotiPageIndex == response.page)
                {
                    SetMode(EUIBagRespotiMode.Public);
                }

            }
            else if (response.isPublic == false && mode == EUIBagRespotiMode.Private)
            {
                if (respotiPageIndex == response.page)
                {
                    SetMode(EUIBagRespotiMode.Private);
                }
            }
        }

    }
    private void OnSortItemToNewDepot(ItemHandle_SortItemToNewDepot.response response)
    {
        // Switches to the side named by the reply and refetches its current page. The isOK flag is
        // not checked.
        SetMode(response.isPublic ? EUIBagRespotiMode.Public : EUIBagRespotiMode.Private);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        UnInitFEvent();
    }
    private void InitEvent()
    {
        // Acts only when a tab turns on, so the deselect event of the other tab sends no request.
        m_Ctrl.tabPrivate.onValueChanged.AddListener((v) =>
        {
            if (v) SetMode(EUIBagRespotiMode.Private);
        });
        m_Ctrl.tabPublic.onValueChanged.AddListener((v) =>
        {
            if (v) SetMode(EUIBagRespotiMode.Public);
        });
        m_Ctrl.btnExpansion.onClick.AddListener(OnLock);
        m_Ctrl.btnLeft.onClick.AddListener(OnLeft);
        m_Ctrl.btnRight.onClick.AddListener(OnRight);
    }

    /// <summary>
    /// Asks for confirmation before unlocking another page. The private side shows
    /// unlockItemDepotPrice and the public side shows P_unlockItemDepotPrice, both as diamonds. Yes
    /// sends the unlock with the public flag set to match the side.
    /// </summary>
    private void OnLock()
    {
        string lMsg;
        if (mode == EUIBagRespotiMode.Private)
        {
            lMsg = LanguageUtil.GetLanguageMsgByID(70724,StringUtil.CurrecyToString(ECurrecyType.Diamond,Common.m_Configs.GetConfig().unlockItemDepotPrice));
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(lMsg, (EResult result) =>
            {
                if (result == EResult.Yes)
                {
                    ClientSendProtocolMsg.SendNewItemDepotUnlock(false, role.roleAttr.rid);
                }
            }));

        }
        else
        {
            lMsg = LanguageUtil.GetLanguageMsgByID(70724, StringUtil.CurrecyToString(ECurrecyType.Diamond, Common.m_Configs.GetConfig().P_unlockItemDepotPrice));
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(lMsg, (EResult result) =>
            {
                if (result == EResult.Yes)
                {
                    ClientSendProtocolMsg.SendNewItemDepotUnlock(true, role.roleAttr.rid);
                }
            }));
        }
    }
    private void OnLeft()
    {
        // With a single page there is nothing to turn. Otherwise the page wraps: page 1 of 3
        // becomes 0, which resets to 3. The request is sent and the label is updated at once,
        // before the reply arrives.
        if (mode == EUIBagRespotiMode.Private)
        {
            if (role.roleAttr.itemDepotPlace == 1)
            {
                return;
            }
            respotiPageIndex--;
            if (respotiPageIndex < 1)
            {
                respotiPageIndex = (int)role.roleAttr.itemDepotPlace;
            }
            ClientSendProtocolMsg.SendNewGetItemDepotByPage(respotiPageIndex, false, role.roleAttr.rid);
            ShowDepotPlace();
        }
        else
        {
            if (role.roleAttr.pItemDepotPlace == 1)
            {
                return;
            }

            publicRespotiPageIndex--;
            if (publicRespotiPageIndex < 1)
            {
                publicRespotiPageIndex = (int)role.roleAttr.pItemDepotPlace;
            }
            ClientSendProtocolMsg.SendNewGetItemDepotByPage(publicRespotiPageIndex, true, role.roleAttr.rid);
            ShowDepotPlace();
        }
    }
    private void OnRight()
    {
        // Moves forward with wrap-around: page 3 of 3 becomes 4, which exceeds the count and
        // resets to 1. With a single page, nothing happens.
        if (mode == EUIBagRespotiMode.Private)
        {
            if (role.roleAttr.itemDepotPlace == 1)
            {
                return;
            }
            respotiPageIndex++;
            if (respotiPageIndex > role.roleAttr.itemDepotPlace)
            {
                respotiPageIndex = 1;
            }
            ClientSendProtocolMsg.SendNewGetItemDepotByPage(respotiPageIndex, false,role.roleAttr.rid);
            ShowDepotPlace();
        }
        else
        {
            if (role.roleAttr.pItemDepotPlace == 1)
            {
                return;
            }

            publicRespotiPageIndex++;
            if (publicRespotiPageIndex > role.roleAttr.pItemDepotPlace)
            {
                publicRespotiPageIndex = 1;
            }
            ClientSendProtocolMsg.SendNewGetItemDepotByPage(publicRespotiPageIndex, true, role.roleAttr.rid);
            ShowDepotPlace();
        }
    }

    /// <summary>
    /// Label text is the localized prefix followed by "page/total", for example "2/5". The total is
    /// the role's unlocked page count for that side.
    /// </summary>
    private void ShowDepotPlace()
    {
        if (mode == EUIBagRespotiMode.Private)
        {
            m_Ctrl.txtNum.text = LanguageUtil.GetLanguageMsgByID(71122) + respotiPageIndex.ToString() + "/" + role.roleAttr.itemDepotPlace.ToString();
        }
        else
        {
            m_Ctrl.txtNum.text = LanguageUtil.GetLanguageMsgByID(71122) + publicRespotiPageIndex.ToString() + "/" + role.roleAttr.pItemDepotPlace.ToString();
        }
    }


    private void OnSetMode(EBagMode eBag)
    {
        // The editor marker is visible only in Editor mode.
        GameObjectEx.SetActiveEx(m_Ctrl.imgEditor, eBag == EBagMode.Editor);
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="itemInfo"></param>
    /// <param name="itemPos"></param>
    /// <param name="isBag"></param>
    private void OnItemSwap(ItemInfo itemInfo, long itemPos, bool isBag)
    {
        if (isBag)
        {
            return;
        }
        if (lastItemPos == itemPos)
        {
            return;
        }
        if (lastItemInfo.itemId <= 0)
        {
            if (itemInfo != null)
            {
                lastItemInfo = itemInfo;
            }
            lastItemPos = itemPos;
        }
        else
        {
            
            // Empty entries are added so that the NewItemInfos[itemPos] lookup below cannot miss,
            // even when either slot had no item on this page.
            if (!NewItemInfos.ContainsKey(lastItemPos))
              {
                NewItemInfos.Add(lastItemPos, new ItemInfo());
            }
            if (!NewItemInfos.ContainsKey(itemPos))
            {
                NewItemInfos.Add(itemPos, new ItemInfo());
            }
            int addIndex =1;
            if (mode == EUIBagRespotiMode.Public)
            {
                addIndex = publicRespotiPageIndex;
            }
            else
            {
                addIndex = respotiPageIndex;
            }
            // When the two items can merge, a Yes/No box asks whether to merge. The merge flag
            // sent is true only on Yes, and both answers still send the sort. The callback reads
            // lastItemPos when the user answers, because it is reset only inside the callback.
            if (ItemLogic.TwoItemCanMerge(lastItemInfo, NewItemInfos[itemPos],role.roleAttr.rid))
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(
                    LanguageUtil.GetLanguageMsgByID(80002), (result) =>
                    {
                        if (result == EResult.Yes)
                        {
                            ClientSendProtocolMsg.SendSortItemToNewDepot(addIndex, mode == EUIBagRespotiMode.Public,
                                lastItemPos, itemPos, true,role.roleAttr.rid);
                            lastItemPos = -1;
                            lastItemInfo.itemId = -1;
                            m_Ctrl.reuseLayout.Rebuild(false, false, false, false);

                        }
                        else
                        {
                            ClientSendProtocolMsg.SendSortItemToNewDepot(addIndex, mode == EUIBagRespotiMode.Public,
                                lastItemPos, itemPos, false, role.roleAttr.rid);
                            lastItemPos = -1;
                            lastItemInfo.itemId = -1;
                            m_Ctrl.reuseLayout.Rebuild(false, false, false, false);

                        }

                    }, null, EBoxStyle.YesNo, true));
            }
            else
            {
                
                ClientSendProtocolMsg.SendSortItemToNewDepot(addIndex, mode == EUIBagRespotiMode.Public,
                    lastItemPos, itemPos, false, role.roleAttr.rid);
                lastItemPos = -1;
                lastItemInfo.itemId = -1;
                m_Ctrl.reuseLayout.Rebuild(false, false, false, false);

            }
        }
    }

    /// <summary>
    /// Stores the mode, then requests data. Each depot side first clamps its page to the unlocked
    /// count, so page 4 with 3 unlocked pages becomes 3. Traing instead requests the trade save
    /// list. The label is refreshed last. For Traing it falls into ShowDepotPlace's non-private
    /// branch and shows the public page.
    /// </summary>
    private void SetMode(EUIBagRespotiMode _mode)
    {
        mode = _mode;
        switch (_mode)
        {
            case EUIBagRespotiMode.Private:
                if (respotiPageIndex > role.roleAttr.itemDepotPlace)
                {
                    respotiPageIndex = (int)role.roleAttr.itemDepotPlace;
                }
                ClientSendProtocolMsg.SendNewGetItemDepotByPage(respotiPageIndex, false, role.roleAttr.rid);
                break;
            case EUIBagRespotiMode.Public:
                if (publicRespotiPageIndex > role.roleAttr.pItemDepotPlace)
                {
                    publicRespotiPageIndex = (int)role.roleAttr.pItemDepotPlace;
                }
                ClientSendProtocolMsg.SendNewGetItemDepotByPage(publicRespotiPageIndex, true, role.roleAttr.rid);
                break;
            case EUIBagRespotiMode.Traing:
                ClientSendProtocolMsg.SendGetTradeSaveList();
                break;
            default:
                break;
        }
        ShowDepotPlace();
    }

    private void InitScreen()
    {
        // Switches on the tab matching the opening mode. The other tab is switched off.
        m_Ctrl.tabPrivate.isOn = m_Param.mode == EUIBagRespotiMode.Private;
        m_Ctrl.tabPublic.isOn = m_Param.mode == EUIBagRespotiMode.Public;

        // The layout builds UIBagBaseItemScreen cells and calls OnUpdateItem for each, with a
        // fixed count of itemMaxCount per page.
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIBagBaseItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = itemMaxCount;
    }

    private void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        UIBagBaseItemScreen sc = screenBase as UIBagBaseItemScreen;
         // Cell index 0 maps to slot key 1. An entry with an itemId of 0 or less, or no entry at
         // all, is drawn as an empty cell with id -1.
         if (NewItemInfos.ContainsKey(index + 1) && NewItemInfos[index + 1].itemId > 0)
        {
            bool isSelect = false;
            // The highlight fires once. Resetting saveIndex to -1 keeps later rebuilds from
            // reselecting the saved item.
            if (saveIndex == NewItemInfos[index + 1].uniqueIndex)
            {
                isSelect = true;
                saveIndex = -1;
            }
            sc.UpdateItem(NewItemInfos[index + 1].itemId, index + 1, NewItemInfos[index + 1].uniqueIndex, false, NewItemInfos[index + 1],role,false);
            sc.SetSelect(isSelect);
        }
        else 
        {
            sc.UpdateItem(-1, index + 1,-1, false, null,role,false);
            sc.SetSelect(false);
        }
        // Every cell is put in TakeOut mode, whether it holds an item or not.
        sc.SetItemMode(EUIItemMode.TakeOut);
        
    }

    #region 新仓库系统
    private void OnDepotUnlock(Item_NewItemDepotUnlock.response response)
    {
        // Only refreshes the page label. The unlocked count is read from role.roleAttr.
        ShowDepotPlace();
    }
    private void OnItemDepotSave(Item_NewItemDepotSave.response response)
    {
        // Jumps the matching side to the page the server stored the item on, then loads it through
        // SetMode.
        if (response.isPublic)
        {
            publicRespotiPageIndex = (int)response.addItemDepotPage;
        }
        else
        {
            respotiPageIndex = (int)response.addItemDepotPage;
        }

        SetMode(response.isPublic?EUIBagRespotiMode.Public:EUIBagRespotiMode.Private);

        addItemDepotIndex = response.addItemDepotIndex;
    }

    private void OnItemDepotGet(Item_NewItemDepotGet.response response)
    {
        SetMode(response.isPublic ? EUIBagRespotiMode.Public : EUIBagRespotiMode.Private);
    }

    /// <summary>
    /// Same method name as the NewItemDepotGet handler. C# picks this overload by its parameter
    /// type when it is registered for PublicDepotSafeFlg replies. The public tab is clickable only
    /// when the reply is OK.
    /// </summary>
    private void OnItemDepotGet(Item_PublicDepotSafeFlg.response response)
    {
        m_Ctrl.tabPublic.interactable = response.isOK;
    }
    #endregion
}
