/*
 * Lets the player pick an item from the bag grid and list it for sale. Clicking a slot raises the
 * OnClickBourseAddItem event, which fills the preview, resets price and quantity and requests the
 * item's price history. Steppers and a shared number popup change the unit price `sell` and the
 * count `sellNum`, and the total shown is always their product. Currency toggles set `Curreny`,
 * which both the price-history request and the sale message carry. Event-manager listeners added
 * in InitEvent are removed in OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SprotoType;
using Data;

public class UIBourseAddedScreen : SubScreenBase
{
    UIBourseAddedCtrl m_Ctrl;

    /// <summary>
    /// Number of cells the grid always builds. Slots beyond the bag size are shown locked, not
    /// hidden.
    /// </summary>
    const int itemMaxCount = 20;

    /// <summary>
    /// Highlight of the currently selected slot, kept so it can be switched off when another slot
    /// is clicked.
    /// </summary>
    GameObject Select;

    /// <summary>
    /// Upper bound for the quantity, set to the item's overlay count when an item is selected.
    /// </summary>
    int sellMax;
    /// <summary>
    /// Currency code sent with price requests and with the sale; it is set only through SetCurrecy.
    /// </summary>
    int Curreny;

    ItemInfo itemInfo;
    /// <summary>
    /// Set from outside through SetMax and compared with countItem before a listing is allowed.
    /// </summary>
    int MaxSell;
    /// <summary>
    /// Bag contents keyed by 1-based slot number, as read by OnUpdateItem.
    /// </summary>
    Dictionary<long, ItemSet> itemList = new Dictionary<long, ItemSet>();
    Role role = Singleton<Role>.Instance;
    /// <summary>
    /// Unit price; the listed total is sell * sellNum.
    /// </summary>
    int sell = 1;
    int sellNum = 1;
    /// <summary>
    /// Tells OnInputNumber which field the shared number popup is editing: 1 for price, 2 for
    /// quantity.
    /// </summary>
    int inputIndex = 1;
    int countItem = Common.m_Configs.GetConfig().newShopBoothUpItemMaxNum;

    /// <summary>
    /// Passed unchanged to the sale message. btnYijia flips it, and OnClickYiJia mirrors it on the
    /// button's two children.
    /// </summary>
    bool yijia = true;
    public UIBourseAddedScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBourseAddedCtrl;
        // The order matters. InitScreen sets the cell type and update callback before Updata
        // rebuilds the grid with bag data. SetCurecy runs last, so the toggle listeners exist
        // before the first toggle is switched on.
        InitData();
        InitScreen();
        InitEvent();
        Updata();
        SetCurecy();
    }

    void InitData()
    {
        // Clears the selection and every text field. A confirmed sale also calls this, so the next
        // listing starts with nothing selected.
        m_Ctrl.CommonItemCtrl.SetActiveEx(false);
        m_Ctrl.txtQiangHua.SetActiveEx(false);
        m_Ctrl.txtsellEnd.text = "";
        m_Ctrl.txtLow.text = "";
        m_Ctrl.txtAverage.text = "";
        m_Ctrl.sellNum.text = "";
        m_Ctrl.currencyNum.text = "";
        m_Ctrl.info.text = "";
        m_Ctrl.type.text = "";
        itemInfo = null;
        m_Ctrl.txtLow.text = "";
        m_Ctrl.txtAverage.text = "";
        if (Select)
        {
            Select.SetActive(false);
        }
        OnClickYiJia();
    }

    void InitEvent()
    {
        EventManager.OnClickBourseAddItem.AddEventListener(OnClickBourseAddItem);
        EventManager.OnInputNumber.AddEventListener(OnInputNumber);
        EventManager.OnItemInfo.AddEventListener(OnItemInfo);
        EventManager.RegSprotoEvent<Other_NewShopGetItemPriceRecord.response>(NewShopGetItemPriceRecord);

        m_Ctrl.subtract.onClick.AddListener(() =>
        {
            // The quantity steppers keep sellNum within 1..sellMax.
            if(sellNum > 1)
            {
                sellNum--;
                SetSellNum();
            }
        });

        m_Ctrl.add.onClick.AddListener(() =>
        {
            if(sellNum < sellMax)
            {
                sellNum++;
                SetSellNum();
            }
        });

        m_Ctrl.subtractsell.onClick.AddListener(() =>
        {
            // Price decrement stops at 1; increment has no cap here.
            if (sell > 1)
            {
                sell--;
                SetSellPice();
            }
        });

        m_Ctrl.addsell.onClick.AddListener(() =>
        {
            sell++;
            SetSellPice();
        });

        // 输入价格
        m_Ctrl.input.onClick.AddListener(() =>
        {
            // Opens the number popup anchored at vector. The entered value comes back through
            // OnInputNumber, routed by inputIndex.
            if(itemInfo != null)
            {
                inputIndex = 1;
                SingletonMono<GameUIManager>.Instance.OpenUI<UIInputNumberPopupScreen>(new UIInputNumberPopupParameter(m_Ctrl.vector));
            }
        });

        // 点击寄售
        m_Ctrl.btnSell.onClick.AddListener(() =>
        {
            // Checks run in this order: quantity, minimum total, selection, listing limit.
            // Example: price 3 and quantity 3 give a total of 9, which is below 10, so the tip is
            // shown and nothing is sent.
            if(sellNum <= 0)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(34484));
                return;
            }
            if(sell * sellNum < 10)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71294));
                return;
            }
            if(itemInfo == null)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70699));
                return;
            }
            if(MaxSell < countItem)
            {
                // The confirmation shows the item name, quantity, currency symbol and total. Only
                // a Yes answer sends the listing with the total price and then clears the form
                // through InitData.
                SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(71292, new object[] { SingletonTemplate<DataManager>.Instance.GetItemNameById(itemInfo.itemId), sellNum, StringUtil.GetCurrecySymbol(Curreny), sell * sellNum }), (EResult res) =>
                {
                    if (res == EResult.Yes)
                    {
                        ClientSendProtocolMsg.SendMyItemShopGoods(itemInfo.itemIndex, sellNum, Curreny, sell * sellNum, yijia);
                        InitData();
                    }
                }, null, EBoxStyle.YesNo));
            }
            else
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71293));
            }
        });

        // 输入个数
        m_Ctrl.btnNum.onClick.AddListener(() =>
            {
                if (itemInfo != null)
                {
                    // Same popup, anchored at posNum, with the result routed to the quantity.
                    inputIndex = 2;
                    SingletonMono<GameUIManager>.Instance.OpenUI<UIInputNumberPopupScreen>(new UIInputNumberPopupParameter(m_Ctrl.posNum));
                }
            });

        m_Ctrl.btnYijia.onClick.AddListener(() =>
        {
            yijia = !yijia;
            OnClickYiJia();
        });
    }

    // 刷新列表
    void Updata()
    {
        // Reloads the whole bag; Rebuild then refills the cells through OnUpdateItem.
        itemList = SingletonTemplate<DataManager>.Instance.GetBagAllItem(0, ItemStorge.BAG);
        m_Ctrl.reuseLayout.Rebuild(false, true);
    }

    void OnClickYiJia()
    {
        // Child 0 shows when yijia is true and child 1 when it is false, so exactly one is
        // visible.
        m_Ctrl.btnYijia.transform.GetChild(0).SetActiveEx(yijia);
        m_Ctrl.btnYijia.transform.GetChild(1).SetActiveEx(!yijia);
    }

    // 点击某格子
    void OnClickBourseAddItem(SprotoType.ItemInfo _itemInfo, long _itemIndex, GameObject select)
    {
        if (Select)
        {
            Select.SetActive(false);
        }
        // Remembers this slot's highlight so the next click can hide it.
        Select = select;
        Select.SetActive(true);

        itemInfo = _itemInfo;
        m_Ctrl.CommonItemCtrl.gameObject.SetActiveEx(true);
        UICommonItemScreen icon = new UICommonItemScreen(m_Ctrl.CommonItemCtrl, null);
        icon.UpdateItemByInfo(itemInfo, itemInfo.itemIndex);
        // Scales the preview icon to fit 76 by 76.
        UITool.SetImageSize(icon.m_Ctrl.imgIcon, EImageSizeType.MatchWidthAdaptive, new Vector2(76, 76));
        m_Ctrl.txtQiangHua.SetActiveEx(false);
        if (itemInfo.itemUpLevel > 0)
        {
            m_Ctrl.txtQiangHua.text = "+"+ itemInfo.itemUpLevel.ToString();
            m_Ctrl.txtQiangHua.SetActiveEx(true);
        }
        ItemDefine def = Common.m_Configs.GetItemByID(_itemIndex);
        // isFalse is true only when exp is 0 or less and checktType is 0 or less; it selects how
        // GetItemDesByInfo builds the description.
        bool isFalse = itemInfo.exp <= 0 && itemInfo.checktType <= 0;
        m_Ctrl.info.text = SingletonTemplate<DataManager>.Instance.GetItemDesByInfo(_itemInfo, isFalse);
        m_Ctrl.type.text = Singleton<ItemLogic>.Instance.GetItemTypeName((ItemType)def.type);
        // Forces the description's parent layout to resize at once after the text changed.
        LayoutRebuilder.ForceRebuildLayoutImmediate(m_Ctrl.info.transform.parent.rectTransform());

        // A starting price of 10 with quantity 1 gives a total of exactly 10, which passes the
        // minimum-total check in the sell button.
        sell = 10;
        sellNum = 1;
        // The quantity cannot exceed the stack size; overlay is cast to int.
        sellMax = (int)itemInfo.overlay;
        SetSellNum();
        // Shows the price set above.
        SetSellPice();

        // Asks for this item's price history in the current currency; NewShopGetItemPriceRecord
        // handles the answer.
        ClientSendProtocolMsg.SendNewShopGetItemPriceRecord(itemInfo.itemId, Curreny);
        OnClickYiJia();
    }

    void SetSellNum()
    {
        // Both setters refresh the total, since either factor changes it. Example: price 12 and
        // quantity 5 show 60.
        m_Ctrl.sellNum.text = sellNum.ToString();
        m_Ctrl.txtsellEnd.text = (sell * sellNum).ToString();
    }

    void SetSellPice()
    {
        m_Ctrl.currencyNum.text = sell.ToString();
        m_Ctrl.txtsellEnd.text = (sell * sellNum).ToString();
    }

    void OnInputNumber(long entered)
    {
        // Popup values are cast to int. The price is raised to at least 1. The quantity is only
        // capped at sellMax, so an entered 0 is kept and later rejected by the sell button.
        if(inputIndex == 1)
        {
            sell = (int)entered;
            if(sell < 1)
            {
                sell = 1;
            }
            SetSellPice();
        }
        else if(inputIndex == 2)
        {
            sellNum = (int)entered;
            if (sellNum > sellMax)
            {
                sellNum = sellMax;
            }
            SetSellNum();
        }
    }

    void SetCurecy()
    {
        // Sets up the four currency toggles from the newShopTax config and labels each with its
        // tax percentage. Listeners are cleared first so repeat calls don't stack them.
        List<int> taxs = Common.m_Configs.GetConfig().newShopTax;
        if (m_Ctrl.content.Count > 0)
        {
            for (int i = 0; i < m_Ctrl.content.Count; i++)
            {
                UISetCurrecy cur = m_Ctrl.content[i].GetComponentInChildren<UISetCurrecy>();
                m_Ctrl.content[i].onValueChanged.RemoveAllListeners();
                // A tax of 0 or less hides that toggle and skips adding its listener. Example:
                // taxs {5, 0, …} hides the second toggle.
                if (taxs[i] <= 0)
                {
                    m_Ctrl.content[i].SetActiveEx(false);
                    continue;
                }
                m_Ctrl.content[i].SetActiveEx(true);
                if (i == 0)
                {
                    UISetCurrecyScreen currenyScreen = new UISetCurrecyScreen(cur, null);
                    currenyScreen.SetCurrecy(ECurrecyType.Diamond, taxs[0]+ "%");
                    m_Ctrl.content[i].onValueChanged.AddListener((bool v) =>
                    {
                        if (v)
                        {
                            // 元宝
                            SetCurrecy(1);
                        }
                    });
                }
                else if (i == 1)
                {
                    UISetCurrecyScreen currenyScreen = new UISetCurrecyScreen(cur, null);
                    currenyScreen.SetCurrecy(ECurrecyType.Medal, taxs[1] + "%");
                    m_Ctrl.content[i].onValueChanged.AddListener((bool v) =>
                    {
                        if (v)
                        {
                            // 银币
                            SetCurrecy(8);
                        }
                    });
                }
                else if (i == 2)
                {
                    UISetCurrecyScreen currenyScreen = new UISetCurrecyScreen(cur, null);
                    currenyScreen.SetCurrecy(ECurrecyType.OnLine, taxs[2] + "%");
                    m_Ctrl.content[i].onValueChanged.AddListener((bool v) =>
                    {
                        if (v)
                        {
                            // 金币
                            SetCurrecy(2);
                        }
                    });
                }
                else if (i == 3)
                {
                    UISetCurrecyScreen currenyScreen = new UISetCurrecyScreen(cur, null);
                    currenyScreen.SetCurrecy(ECurrecyType.Stone, taxs[3] + "%");
                    m_Ctrl.content[i].onValueChanged.AddListener((bool v) =>
                    {
                        if (v)
                        {
                            //倩玉
                            SetCurrecy(3);
                        }
                    });
                }
            }

            // Selects the first toggle by default and clears the other three.
            m_Ctrl.content[0].NewIsOn = true;
            m_Ctrl.content[1].NewIsOn = false;
            m_Ctrl.content[2].NewIsOn = false;
            m_Ctrl.content[3].NewIsOn = false;
        }
    }

    void SetCurrecy(int curreny)
    {
        // Stores the currency and swaps every icon in pices to match. If an item is selected, it
        // asks again for the price history so the readouts follow the new currency.
        Curreny = curreny;
        foreach (Image pic in m_Ctrl.pices)
        {
            pic.sprite = UITool.GetCurrencyImage(curreny);
        }

        if (itemInfo != null)
        {
            ClientSendProtocolMsg.SendNewShopGetItemPriceRecord(itemInfo.itemId, Curreny);
        }
    }

    #region ReuseLayout
    void InitScreen()
    {
        // Every cell is a UIBourseAddedItemScreen, filled through OnUpdateItem.
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIBourseAddedItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;

        m_Ctrl.reuseLayout.cellCount = itemMaxCount;
        m_Ctrl.reuseLayout.Rebuild(true, true);
    }

    void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        // Cell indexes are 0-based, while itemList keys are 1-based slot numbers. Cells at or
        // beyond roleAttr.bagNum are marked locked. Example: with bagNum 15, cell 15 looks up key
        // 16 and is locked. A missing key gives an empty slot with id -1.
        UIBourseAddedItemScreen screen = screenBase as UIBourseAddedItemScreen;
        if (itemList.ContainsKey(index + 1))
        {
            screen.UpdateItem(itemList[index + 1].itemId, index >= role.roleAttr.bagNum, itemList[index + 1].itemInfo);
        }
        else
        {
            screen.UpdateItem(-1,index >= role.roleAttr.bagNum, null);
        }
    }
    #endregion

    void OnItemInfo(long rid)
    {
        // Only item updates for the logged-in role trigger a refresh.
        if (rid != Role.curLoginRid) return;
        Updata();
    }

    void NewShopGetItemPriceRecord(Other_NewShopGetItemPriceRecord.response response)
    {
        // Responses are dropped if no item is selected, or if the currency or item id differs from
        // the current choice. This keeps a late answer for an earlier choice from overwriting the
        // readouts.
        if (response == null)
        {
            return;
        }
        if (itemInfo == null)
        {
            return;
        }

        if (Curreny != response.currecy)
        {
            return;
        }
        if (itemInfo.itemId != response.itemId)
        {
            return;
        }

        // The average is computed in float: allPrice 250 over allNum 4 shows 62.5. With no
        // records, both fields show the same language message.
        if (response.allNum > 0)
        {
            m_Ctrl.txtAverage.text = ((float)response.allPrice / response.allNum).ToString();
            m_Ctrl.txtLow.text = response.lowPrice.ToString();
        }
        else
        {
            m_Ctrl.txtAverage.text = LanguageUtil.GetLanguageMsgByID(70510);
            m_Ctrl.txtLow.text = LanguageUtil.GetLanguageMsgByID(70510);
        }
    }

    public void SetMax(int sell)
    {
        MaxSell = sell;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Removes the four event-manager listeners added in InitEvent.
        EventManager.OnClickBourseAddItem.RemoveListener(OnClickBourseAddItem);
        EventManager.OnInputNumber.RemoveListener(OnInputNumber);
        EventManager.OnItemInfo.RemoveListener(OnItemInfo);
        EventManager.UnRegSprotoEvent<Other_NewShopGetItemPriceRecord.response>(NewShopGetItemPriceRecord);
    }
}
