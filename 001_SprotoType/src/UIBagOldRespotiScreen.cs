/*
 * Runs the old-style item depot view for one role: a private tab, a public tab and a trading mode,
 * shown as a fixed grid of 20 cells per page. Tab changes, page arrows, and store and take-out
 * responses all go through SetMode. SetMode clamps the page, requests that page from the server
 * and redraws the page counter. The server answers through OnRefreshDepot or OnRefreshPublicDepot,
 * which replace the cached list and rebuild the grid. OnUpdateItem then draws each cell from the
 * list that matches the current mode.
 */
using System.Collections.Generic;
using System.Linq;
using Data;
using DG.Tweening;
using SprotoType;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Scene references for the depot view. txtNum holds the page counter. txtTips is shown only when
/// both the new and the old depot are enabled in the config.
/// </summary>
public class UIBagOldRespotiCtrl : UISubCtrlBase
{
    public Tab tabPrivate;
    public Tab tabPublic;
    public ReuseLayout reuseLayout;
    public Button btnLeft;
    public Button btnRight;
    public TMPro.TextMeshProUGUI txtNum;
    public Button btnExpansion;
    public TMPro.TextMeshProUGUI txtTips;

}

/// <summary>
/// Start-up data for the view: the tab to select first and the role whose depot is shown.
/// </summary>
public class UIBagOldRespotiScreenParam : ScreenParameter
{
    public EUIBagRespotiMode mode;
    public Role role;

    public UIBagOldRespotiScreenParam(EUIBagRespotiMode _mode,Role role)
    {
        this.mode = _mode;
        this.role = role;
    }
}

public class UIBagOldRespotiScreen : SubScreenBase
{
 
 
    private UIBagOldRespotiCtrl m_Ctrl;
    private UIBagOldRespotiScreenParam m_Param;
    
    /// <summary>
    /// Number of cells the grid always shows. Slots beyond the loaded list are drawn empty.
    /// </summary>
    private const int itemMaxCount = 20;

    /// <summary>
    /// Current view mode. It keeps the enum default until SetMode first runs.
    /// </summary>
    private EUIBagRespotiMode mode;
    /// <summary>
    /// One-based page numbers, kept separately for the private and the public depot, so switching
    /// tabs returns to the last page used in each.
    /// </summary>
    private int respotiPageIndex = 1;
    private int publicRespotiPageIndex = 1;
    /// <summary>
    /// Depot index of the last stored item, taken from the save response. The cell whose itemIndex
    /// equals it is drawn selected.
    /// </summary>
    private long addItemDepotIndex;
    private Role role;

    /// <summary>
    /// 仓库物品
    /// </summary>
    private List< ItemDepotInfo> itemDepotInfos = new List<ItemDepotInfo>();
    /// <summary>
    /// 公会物品
    /// </summary>
    private List< ItemDepotInfo> itemPublicDepotInfos = new List<ItemDepotInfo>();

    private long delItemIndex;

    public UIBagOldRespotiScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBagOldRespotiCtrl;
        m_Param = param as UIBagOldRespotiScreenParam;
        // role must be taken from the parameter before anything below runs, because the request
        // and all handlers read its rid.
        role = m_Param.role;
        //根据当前角色是否可使用公会资源库
        ClientSendProtocolMsg.SendPublicDepotSafeFlg(ClientSendProtocolMsg.EPublicDepotSafeFlgType.Item, role.roleAttr.rid);
        // The tip is visible only when both newItemDepotOpen and oldItemDepotOpen are set.
        GameObjectEx.SetActiveEx(m_Ctrl.txtTips, Common.m_Configs.GetConfig().newItemDepotOpen && Common.m_Configs.GetConfig().oldItemDepotOpen);
        // Server handlers are registered first, then the tab and button listeners, and only then
        // does InitScreen set the tabs' isOn. This keeps the tab listeners attached before the
        // tabs change.
        InitFEvent();
        InitEvent();
        InitScreen();
    }

    /// <summary>
    /// A role with the same rid is ignored, so the panel's call right after creation, which passes
    /// the same role, does nothing. For a new role, the public-depot flag is requested again and
    /// the current mode is reloaded. The stored page indices are kept, and SetMode clamps them to
    /// the new role's page counts.
    /// </summary>
    public void SetRole(Role _role)
    {
        if (role.roleAttr.rid==_role.roleAttr.rid)
        {
            return;
        }
        role = _role;
        ClientSendProtocolMsg.SendPublicDepotSafeFlg(ClientSendProtocolMsg.EPublicDepotSafeFlgType.Item, role.roleAttr.rid);
        SetMode(mode);
    }
    
    /// <summary>
    /// 获取角色数据 以及物品
    /// </summary>
    void GetData(Dictionary<long, ItemDepotInfo> ItemDepotInfo)
    {
        // The cache is replaced, not merged, and it keeps the dictionary's value order. That order
        // decides which cell shows which item in OnUpdateItem.
        itemDepotInfos.Clear();
        itemDepotInfos.AddRange(ItemDepotInfo.Values);
    }

    void GetDataPublic(Dictionary<long, ItemDepotInfo> ItemDepotInfo)
    {
        itemPublicDepotInfos.Clear();
        itemPublicDepotInfos.AddRange(ItemDepotInfo.Values);
    }

    /// <summary>
    /// Both the depot-get response and the public-depot safe-flag response are bound to a method
    /// named OnItemDepotGet. C# overload resolution picks the method by response type, so the
    /// safe-flag answer only changes whether the public tab can be clicked.
    /// </summary>
    private void InitFEvent()
    {
        EventManager.OnClickItemDetailsFunc.AddEventListener(OnClickItemDetailsFunc);
        EventManager.OnRefreshDepot.AddEventListener(OnRefreshDepot);
        EventManager.OnRefreshPublicDepot.AddEventListener(OnRefreshPublicDepot);
        EventManager.OnShowBagName.AddEventListener(OnShowBagName);
        EventManager.RegSprotoEvent<Item_NewItemDepotUnlock.response>(OnDepotUnlock);
        EventManager.RegSprotoEvent<Item_NewItemDepotSave.response>(OnItemDepotSave);
        EventManager.RegSprotoEvent<Item_NewItemDepotGet.response>(OnItemDepotGet);
        EventManager.RegSprotoEvent<Item_PublicDepotSafeFlg.response>(OnItemDepotGet);
    }

    /// <summary>
    /// Removes each registration made in InitFEvent, using the same overloads, so the two lists
    /// must be kept in step.
    /// </summary>
    private void UnInitFEvent()
    {
        EventManager.OnShowBagName.RemoveListener(OnShowBagName);
        EventManager.OnClickItemDetailsFunc.RemoveListener(OnClickItemDetailsFunc);
        EventManager.OnRefreshDepot.RemoveListener(OnRefreshDepot);
        EventManager.OnRefreshPublicDepot.RemoveListener(OnRefreshPublicDepot);
        EventManager.UnRegSprotoEvent<Item_NewItemDepotUnlock.response>(OnDepotUnlock);
        EventManager.UnRegSprotoEvent<Item_NewItemDepotSave.response>(OnItemDepotSave);
        EventManager.UnRegSprotoEvent<Item_NewItemDepotGet.response>(OnItemDepotGet);
        EventManager.UnRegSprotoEvent<Item_PublicDepotSafeFlg.response>(OnItemDepotGet);
    }

    /// <summary>
    /// 点击详情显示名字
    /// </summary>
    private void OnShowBagName(bool show)
    {
        // Each live grid cell is cast to UIBagBaseItemScreen, the cell type set in InitScreen, and
        // its name label is shown or hidden.
        foreach (SubScreenBase cell in m_Ctrl.reuseLayout.subScreenList)
        {
            (cell as UIBagBaseItemScreen).SetName(show);
        }
    }

    /// <summary>
    /// 物品点击功能回调
    /// </summary>
    void OnClickItemDetailsFunc(long itemId, long funcId, long itemIndex, int itemNum)
    {
        //只有当仓库【自己的所有仓库】精简版才显示
        var screen= ctrl.parentScreen as UIBagPanelScreen;
        // The click is ignored unless the parent panel is a UIBagPanelScreen currently in
        // OldRepository mode.
        if (screen == null || (screen.mode != EUIBagMode.OldRepository)) return;
        //仓库存储物品
        if (funcId == 1029)
        {
            // In public mode the item is refused, with a tip naming it, when either its config or
            // the bag slot at itemIndex in role.itemInfos has banPubDepot set. Nothing is sent in
            // that case.
            if (mode == EUIBagRespotiMode.Public)
            { 
                {
                    if (Common.m_Configs.GetItemByID(itemId).banPubDepot || role.itemInfos[(int) itemIndex].banPubDepot)
                    {
                        UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(31487),SingletonTemplate<DataManager>.Instance.GetItemNameById(itemId)),true);
                        return; 
                    }
                }
            }

            // The request carries whether the public depot is the target, the bag slot index and
            // the role's rid. The answer arrives in OnItemDepotSave.
            ClientSendProtocolMsg.SendNewItemDepotSave(mode == EUIBagRespotiMode.Public, itemIndex,role.roleAttr.rid);
        }
        else  if (funcId == 1030)
        {
            // For funcId 1030 the depot entry is first looked up by its depot index in the current
            // mode's list, so its time limit can be checked before the take-out request.
            ItemInfo itemInfo = null;
            itemInfo = GetItemInfo(itemIndex);
            if (itemInfo != null)
            {
                if (itemInfo.limitTime > 0)
                {
                    // A positive limitTime below the unified server time means the limit has
                    // passed. For example, limitTime 1000 with a server time of 1200 gives -200,
                    // so a confirm box is shown first, and its callback sends the request without
                    // checking the result it receives. A limitTime of 0 or less, or an entry
                    // missing from the list, sends the request at once.
                    if (itemInfo.limitTime - SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds < 0)
                    {
 
                        SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam
                            (LanguageUtil.GetLanguageMsgByID(31907),res=>
                            {
                                ClientSendProtocolMsg.SendNewItemDepotGet(mode == EUIBagRespotiMode.Public, itemIndex,role.roleAttr.rid); 
                            }, null, EBoxStyle.Yes, true));
                    }
                    else
                    {
                        ClientSendProtocolMsg.SendNewItemDepotGet(mode == EUIBagRespotiMode.Public, itemIndex,role.roleAttr.rid);
                    }
                }
                else
                {
                    ClientSendProtocolMsg.SendNewItemDepotGet(mode == EUIBagRespotiMode.Public, itemIndex,role.roleAttr.rid);
                }
            }
            else
            {
                ClientSendProtocolMsg.SendNewItemDepotGet(mode == EUIBagRespotiMode.Public, itemIndex,role.roleAttr.rid);
            }
           
        }
    }

    /// <summary>
    /// Linear search by itemDepotIndex. Public mode searches the public list; any other mode
    /// searches the private list. Returns null when no entry matches.
    /// </summary>
    private ItemInfo GetItemInfo(long _index)
    {
        ItemInfo itemInfo=null;

        if (mode != EUIBagRespotiMode.Public)
        {
            foreach (ItemDepotInfo depotInfo in itemDepotInfos)
            {
                if (depotInfo.itemDepotIndex==_index)
                {
                    return depotInfo.itemInfo;
                }
            }
        }
        else
        {
            foreach (ItemDepotInfo depotInfo in itemPublicDepotInfos)
            {
                if (depotInfo.itemDepotIndex==_index)
                {
                    return depotInfo.itemInfo;
                }
            }
        }
        return itemInfo;
    }

    /// <summary>
    /// 监听仓库更新回调
    /// </summary>
    void OnRefreshDepot(long rid, Dictionary<long, ItemDepotInfo> ItemDepotInfo)
    {
        // Data for any rid other than the shown role's is dropped.
        if (rid != role.roleAttr.rid) return;
        //数据处理
        GetData(ItemDepotInfo);
        m_Ctrl.reuseLayout.Rebuild(false, false);
    }
    
    /// <summary>
    /// 监听仓库更新回调
    /// </summary>
    void OnRefreshPublicDepot(long rid, Dictionary<long, ItemDepotInfo> ItemDepotInfo)
    {
        // Same rid filter as the private depot, but the public cache is replaced.
        if (rid != role.roleAttr.rid) return;
        //数据处理
        GetDataPublic(ItemDepotInfo);
        m_Ctrl.reuseLayout.Rebuild(false, false);
    }
    
    /// <summary>
    /// Removes the handlers registered in OnInit once the base teardown has run.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        UnInitFEvent();
    }

    private void InitEvent()
    {
        // Only a change to on calls SetMode; a change to off does nothing.
        m_Ctrl.tabPrivate.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                SetMode(EUIBagRespotiMode.Private);
            }
          
        });
        m_Ctrl.tabPublic.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                SetMode(EUIBagRespotiMode.Public);
            }
        });
        
        //解锁新页
        m_Ctrl.btnExpansion.onClick.AddListener(OnLock);
        
        
        //左右加载
        m_Ctrl.btnLeft.onClick.AddListener(OnLeft);
        m_Ctrl.btnRight.onClick.AddListener(OnRight);
    }

    /// <summary>
    /// Asks for confirmation, showing the unlock price from the config, and sends the unlock
    /// request only on EResult.Yes. Private mode uses unlockItemDepotPrice and sends false. Any
    /// other mode, Traing included, uses P_unlockItemDepotPrice and sends true. The response only
    /// redraws the page counter.
    /// </summary>
    private void OnLock()
    {
        if (mode==EUIBagRespotiMode.Private)
        {
            string desc = LanguageUtil.GetLanguageMsgByID(70724,
                new object[]{StringUtil.CurrecyToString(ECurrecyType.Diamond, Common.m_Configs.GetConfig().unlockItemDepotPrice, 24)});

            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(desc, @r =>
            {
                if (r == EResult.Yes)
                {
                    ClientSendProtocolMsg.SendNewItemDepotUnlock(false,role.roleAttr.rid);
                }
            }, true));
        }
        else
        {
          
            string desc = LanguageUtil.GetLanguageMsgByID(70724,
                new object[]{StringUtil.CurrecyToString(ECurrecyType.Diamond, Common.m_Configs.GetConfig().P_unlockItemDepotPrice, 24)});

            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(desc, @r =>
            {
                if (r == EResult.Yes)
                {
                    ClientSendProtocolMsg.SendNewItemDepotUnlock(true,role.roleAttr.rid);
                }
            }, true));
        }
      
    }
    
    /// <summary>
    /// Steps one page back with wrap-around. For example, with itemDepotPlace 3, page 1 drops to 0
    /// and wraps to 3. With a single page the button returns without sending anything. The counter
    /// updates at once, while the grid changes only when the refresh event arrives for the
    /// requested page.
    /// </summary>
    private void OnLeft()
    {
        if (mode == EUIBagRespotiMode.Private)
        {
            if (role.roleAttr.itemDepotPlace==1)
            {
                return;
            }
            respotiPageIndex--;
            if (respotiPageIndex < 1)
                respotiPageIndex = (int)role.roleAttr.itemDepotPlace;
            ClientSendProtocolMsg.SendGetItemDepotByPage(respotiPageIndex,role.roleAttr.rid);
            ShowDepotPlace();
        }
        else
        {
            if (role.roleAttr.pItemDepotPlace==1)
            {
                return;
            }
            publicRespotiPageIndex--;
            if (publicRespotiPageIndex < 1)
                publicRespotiPageIndex = (int)role.roleAttr.pItemDepotPlace;
            ClientSendProtocolMsg.SendGetItemPublicDepotByPage(publicRespotiPageIndex,role.roleAttr.rid);
            ShowDepotPlace();
        }
    }
    
    /// <summary>
    /// Mirror of OnLeft. With 3 pages, page 3 goes to 4, which is past the count, so it wraps to 1.
    /// </summary>
    private void OnRight()
    {
        if (mode == EUIBagRespotiMode.Private)
        {
            if (role.roleAttr.itemDepotPlace==1)
            {
                return;
            }
            
            respotiPageIndex++;
            
            if (respotiPageIndex > role.roleAttr.itemDepotPlace)
                respotiPageIndex = 1;
            
            ClientSendProtocolMsg.SendGetItemDepotByPage(respotiPageIndex,role.roleAttr.rid);
            ShowDepotPlace();
        }
        else
        {
            if (role.roleAttr.pItemDepotPlace==1)
            {
                return;
            }
            publicRespotiPageIndex++;
            if (publicRespotiPageIndex > role.roleAttr.pItemDepotPlace)
                publicRespotiPageIndex = 1;
            
            ClientSendProtocolMsg.SendGetItemPublicDepotByPage(publicRespotiPageIndex,role.roleAttr.rid);
            ShowDepotPlace();
        }
    }

    /// <summary>
    /// Builds the counter from a localised prefix, the current page, a slash and the page count.
    /// For example, page 2 of 5 gives the prefix followed by 2/5. Every mode other than Private
    /// shows the public numbers.
    /// </summary>
    void ShowDepotPlace()
    {
        if (mode == EUIBagRespotiMode.Private)
        {
            m_Ctrl.txtNum.text = LanguageUtil.GetLanguageMsgByID(71122) +respotiPageIndex +"/"+  role.roleAttr.itemDepotPlace;
        }
        else
        {
            m_Ctrl.txtNum.text =  LanguageUtil.GetLanguageMsgByID(71122)+publicRespotiPageIndex +"/"+  role.roleAttr.pItemDepotPlace;
        }
    }
    
    /// <summary>
    /// Central switch used by the tabs, role changes and server responses. A page beyond the role's
    /// page count is pulled down to the last page before it is requested; for example, page 4 with
    /// 2 pages becomes 2. Traing mode only requests the trade save list. The counter is redrawn in
    /// every mode.
    /// </summary>
    void SetMode(EUIBagRespotiMode _mode)
    {
        mode = _mode;
        switch (mode)
        {
            case EUIBagRespotiMode.Private:
                if (respotiPageIndex > role.roleAttr.itemDepotPlace)
                {
                    respotiPageIndex=(int)role.roleAttr.itemDepotPlace;
                }
                ClientSendProtocolMsg.SendGetItemDepotByPage(respotiPageIndex,role.roleAttr.rid);
                break;
            case EUIBagRespotiMode.Public:
                if (publicRespotiPageIndex > role.roleAttr.pItemDepotPlace)
                {
                    publicRespotiPageIndex=(int)role.roleAttr.pItemDepotPlace;
                }
                ClientSendProtocolMsg.SendGetItemPublicDepotByPage(publicRespotiPageIndex,role.roleAttr.rid);
                break;
            case EUIBagRespotiMode.Traing:
                ClientSendProtocolMsg.SendGetTradeSaveList();
                break;
        }
        ShowDepotPlace();
    }

    /// <summary>
    /// The tabs follow the start-up mode. The grid gets its cell type and update callback before
    /// its cell count is set.
    /// </summary>
    private void InitScreen()
    {
        m_Ctrl.tabPrivate.isOn = m_Param.mode == EUIBagRespotiMode.Private;
        m_Ctrl.tabPublic.isOn = m_Param.mode == EUIBagRespotiMode.Public;
        
        
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIBagBaseItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = itemMaxCount;
    }

    /// <summary>
    /// Cell i shows entry i of the current mode's list, labelled i + 1. Cells past the end of the
    /// list get itemId -1, depot index -1 and no ItemInfo, which draws an empty slot. In Traing
    /// mode no item data is set. Every cell is then marked selected when its itemIndex equals
    /// addItemDepotIndex, and put in TakeOut mode.
    /// </summary>
    private void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        UIBagBaseItemScreen baseItemScreen = screenBase as UIBagBaseItemScreen;
          
        if (mode == EUIBagRespotiMode.Private)
        {
            if (index < itemDepotInfos.Count)
            {
                baseItemScreen.UpdateItem(itemDepotInfos[index].itemInfo.itemId, index + 1, itemDepotInfos[index].itemDepotIndex, false,
                    itemDepotInfos[index].itemInfo,role);
            }
            else
            {
                baseItemScreen.UpdateItem(-1, index + 1, -1, false,null,role);
            }
        }
        else if (mode == EUIBagRespotiMode.Public)
        {
            if (index < itemPublicDepotInfos.Count)
            {
                baseItemScreen.UpdateItem(itemPublicDepotInfos[index].itemInfo.itemId, index + 1, itemPublicDepotInfos[index].itemDepotIndex, false,
                    itemPublicDepotInfos[index].itemInfo,role);
            }
            else
            {
                baseItemScreen.UpdateItem(-1, index + 1, -1, false,null,role);
            }
        }

        baseItemScreen.SetSelect(baseItemScreen.itemIndex == addItemDepotIndex);
        baseItemScreen.SetItemMode(EUIItemMode.TakeOut);
    }
    
    private void OnDepotUnlock(SprotoType.Item_NewItemDepotUnlock.response response)
    {
        ShowDepotPlace();
    }


    /// <summary>
    /// Jumps to the page where the server placed the stored item and switches to the depot it went
    /// into. It also records the item's depot index so the matching cell is drawn selected. SetMode
    /// only sends the page request; the grid itself is redrawn from the refresh event.
    /// </summary>
    private void OnItemDepotSave(Item_NewItemDepotSave.response response)
    {
        if (response.isPublic)
        {
            publicRespotiPageIndex= (int)response.addItemDepotPage;
        }
        else
        {
            respotiPageIndex = (int)response.addItemDepotPage;
        }
        
        SetMode(response.isPublic ? EUIBagRespotiMode.Public: EUIBagRespotiMode.Private);

        addItemDepotIndex = response.addItemDepotIndex;
    }

    /// <summary>
    /// After a take-out, the current page of the affected depot is requested again.
    /// </summary>
    private void OnItemDepotGet(Item_NewItemDepotGet.response response)
    {
        SetMode(response.isPublic ? EUIBagRespotiMode.Public: EUIBagRespotiMode.Private);
   
    }

    /// <summary>
    /// The public tab can be clicked only while the server's safe-flag answer has isOK set.
    /// </summary>
    private void OnItemDepotGet(Item_PublicDepotSafeFlg.response response)
    {
        m_Ctrl.tabPublic.interactable = response.isOK;
    }
}
