/*
 * Drives the stall panel. The item and pet tabs request the player's listed goods, the responses
 * fill a shared slot list, and OnUpdateItem fills each slot screen. goodType records the open tab,
 * so each response handler drops data meant for the other tab. The layout shows a configured
 * maximum number of slots, with empty placeholders after the listed goods. Server handlers are
 * registered in InitEvent and removed in OnDestroy; the add-goods sub screens are created the
 * first time their tab opens and are told how many slots are in use.
 */
using SprotoType;
using System.Collections.Generic;
using UnityEngine;

public class UIBourseStallScreen : SubScreenBase
{
    private UIBourseStallCtrl m_Ctrl;

    int type;
    int goodType;//上架类型 0 道具 1宠物
    int bigType;//2铜钱 3货币
    /// <summary>
    /// Replaced by each goods response rather than copied; it holds the list the slots are drawn
    /// from for the current tab.
    /// </summary>
    private List<SprotoType.newshopGoodList> goodLists = new List<SprotoType.newshopGoodList>();
    /// <summary>
    /// Trade records pile up here: each matching record response appends to the list, and nothing
    /// in this class clears it.
    /// </summary>
    private List<newshopRecordInfo> m_newshopRecordInfoList;

    /// <summary>
    /// Slot limits are read from the game config when this screen object is constructed, and are
    /// stored as plain ints.
    /// </summary>
    private int countItem = Common.m_Configs.GetConfig().newShopBoothUpItemMaxNum;
    private int countPet = Common.m_Configs.GetConfig().newShopBoothUpPetMaxNum;

    private UIBourseAddedScreen bourseAddedScreen;
    private UIBourseAddedPetScreen bourseAddedPetScreen;

    public UIBourseStallScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        // InitScreen runs before InitEvent, and the item toggle is turned on last, so if that
        // raises onValueChanged the listener is already there to call SetTab(0).
        m_Ctrl = ctrl as UIBourseStallCtrl;
        m_newshopRecordInfoList = new List<newshopRecordInfo>();
        InitScreen();
        InitEvent();
        m_Ctrl.togItem.NewIsOn = true;
    }
    void InitEvent()
    {
        MessageRoute.Reg(typeof(Other_MyPetShopGoods.response), MyPetShopGoodsResponse);           //宠物浏览
        MessageRoute.Reg(typeof(Other_MyItemShopGoods.response), MyItemShopGoodsResponse);          //道具浏览
        EventManager.RegSprotoEvent<Other_NewShopGetRecord.response>(NewShopGetRecordResponse);     //交易记录查询
        MessageRoute.Reg(typeof(Other_NewUploadPetDepotToAh.response), NewUploadPetDepotToAh);       //宠物铜钱上架
        m_Ctrl.togItem.onValueChanged.AddListener(v =>
        {
            if (v)
            {
                SetTab(0);
            }
        });
        m_Ctrl.togPet.onValueChanged.AddListener(v =>
        {
            if (v)
            {
                SetTab(1);
            }
        });
    }

    void SetTab(int tab)
    {
        goodType = tab;
        // Exactly one sub screen is visible; a tab other than 0 or 1 hides both. It is shown before
        // it is made, as making it looks up the currency labels under its toggles.
        m_Ctrl.bourseAddedCtrl.SetActiveEx(tab == 0);
        m_Ctrl.bourseAddedPetCtrl.SetActiveEx(tab == 1);
        switch (tab)
        {
            case 0:
                {
                    // Asks the server for the player's listed items with arguments 1 and 0;
                    // MyItemShopGoodsResponse handles the matching response type.
                    ClientSendProtocolMsg.SendMyItemShopGoods(1, 0);

                    // Created once and kept; switching back to this tab only requests the goods
                    // again.
                    if (bourseAddedScreen == null)
                    {
                        bourseAddedScreen = ctrl.parentScreen.CreateSubScreen<UIBourseAddedScreen>(m_Ctrl.bourseAddedCtrl, null);
                    }
                    break;
                }
            case 1:
                {
                    ClientSendProtocolMsg.SendMyPetShopGoods(1, 0);
                    if (bourseAddedPetScreen == null)
                    {
                        bourseAddedPetScreen = ctrl.parentScreen.CreateSubScreen<UIBourseAddedPetScreen>(m_Ctrl.bourseAddedPetCtrl, null);
                    }
                    break;
                }
        }
    }

    void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIBourseStallItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = 0;
        // Each tab toggle gets half the parent's width and its full height, so a 600×80 parent
        // gives two 300×80 toggles.
        m_Ctrl.togItem.rectTransform().sizeDelta = new Vector2(m_Ctrl.togItem.transform.parent.rectTransform().rect.width / 2, m_Ctrl.togItem.transform.parent.rectTransform().rect.height);
        m_Ctrl.togPet.rectTransform().sizeDelta = new Vector2(m_Ctrl.togItem.transform.parent.rectTransform().rect.width / 2, m_Ctrl.togItem.transform.parent.rectTransform().rect.height);
    }

    private void MyPetShopGoodsResponse(MessageRouteArg arg)
    {
        // Ignored unless the pet tab is open, so a late reply cannot overwrite the item list.
        if (goodType == 1)
        {
            if (arg != null)
            {
                goodLists.Clear();
                goodLists = arg.newshopGoodList;
                // Sorted with the latest end time first: overTime 100, 300, 200 becomes 300, 200,
                // 100.
                goodLists.Sort((a, b) =>
                {
                    return b.overTime.CompareTo(a.overTime);
                });

                // The cell count is the configured pet maximum, not the number of goods; slots
                // past goodLists.Count are drawn as empty placeholders.
                m_Ctrl.reuseLayout.cellCount = countPet;
                m_Ctrl.reuseLayout.Rebuild(true, true, false, false);

                if (bourseAddedPetScreen != null)
                {
                    // The sub screen learns how many slots are already used.
                    bourseAddedPetScreen.SetMax(goodLists.Count);
                }
            }
        }
    }

    private void MyItemShopGoodsResponse(MessageRouteArg arg)
    {
        if (goodType == 0)
        {
            if (arg != null)
            {
                goodLists.Clear();
                goodLists = arg.newshopGoodList;
                goodLists.Sort((a, b) =>
                {
                    return b.overTime.CompareTo(a.overTime);
                });

                m_Ctrl.reuseLayout.cellCount = countItem;
                m_Ctrl.reuseLayout.Rebuild(true, true, false, false);
                if (bourseAddedScreen != null)
                {
                    bourseAddedScreen.SetMax(goodLists.Count);
                }
            }
        }
    }

    private void NewShopGetRecordResponse(SprotoType.Other_NewShopGetRecord.response response)
    {
        // A record reply is kept only when response.type pairs with both bigType and goodType as
        // listed below; type 3, for example, needs bigType 2 and goodType 3.
        if (bigType == 2 || bigType == 3)
        {
            if (response != null)
            {
                //1={name="BUY_ITEM",value = "1"}    --购买道具
                //2={name="BUY_PET",value = "2"}    --购买宠物
                //3={name="SELL_ITEM",value = "3"}  --出售道具
                //4={name="SELL_PET",value = "4"}   --出售宠物
                if ((response.type == 1 && bigType == 3 && goodType == 3) ||
                    (response.type == 2 && bigType == 3 && goodType == 2) ||
                    (response.type == 3 && bigType == 2 && goodType == 3) ||
                    (response.type == 4 && bigType == 2 && goodType == 2))
                {
                    foreach (newshopRecordInfo r in response.newshopRecordInfoList)
                    {
                        m_newshopRecordInfoList.Add(r);
                    }
                    // Unlike the goods tabs, the cell count here equals the number of stored
                    // records.
                    m_Ctrl.reuseLayout.cellCount = m_newshopRecordInfoList.Count;
                    m_Ctrl.reuseLayout.Rebuild(true, true, false, false);
                }
            }
        }
    }

    private void NewUploadPetDepotToAh(MessageRouteArg arg)
    {
        if (arg != null)
        {
            // A finished pet upload triggers a fresh pet goods request so the list refreshes; the
            // reply is still dropped unless the pet tab is open.
            ClientSendProtocolMsg.SendMyPetShopGoods(1, 0);
        }
    }

    void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        var screen = subScreenBase as UIBourseStallItemScreen;//自主上架，铜钱货币
        // Tabs 0 and 1 draw listed goods, and an index past the end gives an empty slot with index
        // 0. Any other goodType reads the record list at index, which must be within its count.
        if (goodType == 0 || goodType == 1)
        {
            if (index < goodLists.Count)
            {
                screen.Upadata(goodLists[index], index, goodType);
            }
            else
            {
                screen.Upadata(null, 0, goodType);
            }
        }
        else
        {
            screen.UpadataRecord(m_newshopRecordInfoList[index], index, bigType);//交易记录
        }
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        MessageRoute.UnReg(typeof(Other_MyPetShopGoods.response), MyPetShopGoodsResponse);           //宠物浏览
        MessageRoute.UnReg(typeof(Other_MyItemShopGoods.response), MyItemShopGoodsResponse);          //道具浏览
        EventManager.UnRegSprotoEvent<Other_NewShopGetRecord.response>(NewShopGetRecordResponse);     //交易记录查询
        MessageRoute.UnReg(typeof(Other_NewUploadPetDepotToAh.response), NewUploadPetDepotToAh);       //宠物铜钱上架
    }
}
