/*
 * Lists the goods of the selected category page by page and shows the average and lowest
 * historical price for that category. It also handles buy and detail requests raised by its cells.
 * A tab click stores the booth define, and a category click stores Index. UIBourseCategoryScreen
 * sends the first goods request. Each reply here fills the list, page label and cell count, then
 * requests the price record for Index. A currency value of 0 stands for diamonds when requesting
 * and matching price records. The current page is requested again after a successful buy, and
 * after a currency change while visible.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Events;
using SprotoType;
using System;
using Data;
using System.Collections.Generic;

/// <summary>
/// pices holds the currency icons that SetMode swaps when the currency changes.
/// </summary>
public class UIBourseGoodsCtrl : UISubCtrlBase
{
    public ReuseLayout reuseLayout;

    public TextMeshProUGUI page;
    public Button btnUp;
    public Button btnDown;
    public GameObject no;
    public TextMeshProUGUI txtLow;
    public TextMeshProUGUI txtAverage;
    public List<Image> pices;
}

public class UIBourseGoodsScreen : SubScreenBase
{
    private UIBourseGoodsCtrl m_Ctrl;

    //当前页
    private int m_goodInfoPage = 1;
    //最大页
    private int m_goodInfoMaxPage = 1;
    //商品列表
    private List<newshopTypeListInfo> m_newshopGoodInfoList;
    //商品类型
    private int m_shopTyp;

    //商品信息
    private newshopTypeListInfo Info;

    //货币类型
    private int currency;

    //类别
    private ShopBoothNameDefine define;

    /// <summary>
    /// Index is the category item ID from OnClickBourseCategoryItem. It is the index of goods
    /// requests and also the item or pet ID matched in price record replies.
    /// </summary>
    private int Index;

    public UIBourseGoodsScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBourseGoodsCtrl;
        // Both price labels start blank and stay blank until a matching price record reply
        // arrives.
        m_Ctrl.txtLow.text = "";
        m_Ctrl.txtAverage.text = "";
        InitScreen();
        InitEvent();
    }

    private void InitEvent()
    {
        //获取商品信息
        EventManager.RegSprotoEvent<Other_GetNewShopBoothGoodInfo.response>(GetNewShopBoothGoodInfoResponse);
        //购买商品回应
        MessageRoute.Reg(typeof(Other_NewShopBuyGood.response), NewShopBuyGoodResponse);
        //查看商品详情
        MessageRoute.Reg(typeof(Other_GetNewShopGoodByIndex.response), GetNewShopGoodByIndexResponse);

        EventManager.RegSprotoEvent<Other_NewShopGetItemPriceRecord.response>(NewShopGetItemPriceRecord);
        EventManager.RegSprotoEvent<Other_NewShopGetPetPriceRecord.response>(NewShopGetPetPriceRecord);

        EventManager.OnClickBourseBuyItem.AddEventListener(OnClickBourseBuyItem);
        EventManager.OnClickBourseTabItem.AddEventListener(OnClickBourseTabItem);
        EventManager.OnClickBourseCategoryItem.AddEventListener(OnClickBourseCategoryItem);
        EventManager.OnClickBourseGoodsItem.AddEventListener(OnClickBourseGoodsItem);
        EventManager.OnBoursePriceType.AddEventListener(SetMode);

        // Paging reads define and Index from earlier tab and category clicks, so a tab must have
        // been chosen first. The page is clamped to 1..m_goodInfoMaxPage.
        m_Ctrl.btnUp.onClick.AddListener(() =>
        {
            if (m_goodInfoPage > 1)
            {
                m_goodInfoPage--;
                ClientSendProtocolMsg.SendGetNewShopBoothGoodInfo(define.groupType, Index, m_goodInfoPage, currency);
            }

        });

        m_Ctrl.btnDown.onClick.AddListener(() =>
       {
           if (m_goodInfoPage < m_goodInfoMaxPage)
           {
               m_goodInfoPage++;
               ClientSendProtocolMsg.SendGetNewShopBoothGoodInfo(define.groupType, Index, m_goodInfoPage, currency);
           }

       });
    }

    //初始化Screen
    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIBourseGoodsItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    //设置货币类型
    private void SetMode(int newCurrency)
    {
        // An unchanged currency returns early, so icons and price records are refreshed only on a
        // real change.
        if (currency == newCurrency)
            return;
        currency = newCurrency;
        // The goods page is re-requested only once a tab is known and this panel's own GameObject
        // is active.
        if (define != null)
        {
            if(ctrl.gameObject.activeSelf==true)
                   ClientSendProtocolMsg.SendGetNewShopBoothGoodInfo(define.groupType, Index, m_goodInfoPage, currency);
        }

        // Every icon shows the diamond image when currency is 0; otherwise it shows the image for
        // the currency value itself.
        foreach (var pic in m_Ctrl.pices)
        {
            if(currency ==0)
                pic.sprite = UITool.GetCurrencyImage((int)RewardType.k_Diamond);
            else
                pic.sprite = UITool.GetCurrencyImage(currency);
        }
        // Index is 0 until a category is clicked, so no price record is requested before that.
        // m_shopTyp from the last goods reply picks the item or pet record.
        if (Index > 0)
        {
            if (m_shopTyp == (int)ENewShopType.Item)
            {
                if (currency == 0)
                    ClientSendProtocolMsg.SendNewShopGetItemPriceRecord(Index, (long)RewardType.k_Diamond);
                else
                    ClientSendProtocolMsg.SendNewShopGetItemPriceRecord(Index, currency);
            }
            else
            {
                if (currency == 0)
                    ClientSendProtocolMsg.SendNewShopGetPetPriceRecord(Index, (long)RewardType.k_Diamond);
                else
                    ClientSendProtocolMsg.SendNewShopGetPetPriceRecord(Index, currency);
            }  
        }      
    }

    //获取当前分页商品详情回应
    private void GetNewShopBoothGoodInfoResponse(Other_GetNewShopBoothGoodInfo.response response)
    {
        if (response != null)
        {
            // The reply's type replaces m_shopTyp, so cells and price records follow the server's
            // answer.
            m_newshopGoodInfoList = response.newshopGoodInfo;
            m_shopTyp = (int)response.type;

            m_goodInfoPage = (int)response.page;
            m_goodInfoMaxPage = (int)response.maxPage;

            // cellCount is set before Rebuild, so OnUpdateItem is asked only for rows 0..Count-1
            // of the new list. For example, page 2 of 4 shows "2/4".
            m_Ctrl.reuseLayout.cellCount = m_newshopGoodInfoList.Count;
            if (m_newshopGoodInfoList.Count == 0)
            {
                m_Ctrl.no.SetActive(true);
            }
            else
            {
                m_Ctrl.no.SetActive(false);
            }
            m_Ctrl.reuseLayout.Rebuild(true, true, false, false);

            m_Ctrl.page.text = m_goodInfoPage.ToString() + "/" + m_goodInfoMaxPage.ToString();

            // Every page reply requests the price record again, with 0 sent as diamonds. The
            // labels therefore follow the category being shown.
            if (m_shopTyp == (int)ENewShopType.Item)
            {
                if (currency == 0)
                    ClientSendProtocolMsg.SendNewShopGetItemPriceRecord(Index, (long)RewardType.k_Diamond);
                else
                    ClientSendProtocolMsg.SendNewShopGetItemPriceRecord(Index, currency);
            }
            else
            {
                if (currency == 0)
                    ClientSendProtocolMsg.SendNewShopGetPetPriceRecord(Index, (long)RewardType.k_Diamond);
                else
                    ClientSendProtocolMsg.SendNewShopGetPetPriceRecord(Index, currency);
            }
        }
    }

    //购买商品
    private void OnClickBourseBuyItem(newshopTypeListInfo info, int type)
    {
        Info = info;
        // The purchase is identified by the listing's uniqueIndex and seller role ID. type comes
        // from the cell that confirmed it.
        ClientSendProtocolMsg.SendNewShopBuyGood(type, info.uniqueIndex, info.sellerRid);
    }

    //购买商品回应
    private void NewShopBuyGoodResponse(MessageRouteArg arg)
    {
        // A successful purchase reloads the same page with the current category and currency, so
        // the list matches the server after the sale.
        if (arg.buyOk == true)
        {
            ClientSendProtocolMsg.SendGetNewShopBoothGoodInfo(define.groupType, Index, m_goodInfoPage,currency);
        }
    }

    //商品小标签
    private void OnClickBourseTabItem(ShopBoothNameDefine shop)
    {
        define = shop;
    }

    //分类类别Index
    private void OnClickBourseCategoryItem(int index)
    {
        Index = index;
    }

    //点击商品Info
    private void OnClickBourseGoodsItem(int type,int index)
    {
        // index is a row of the current page's list. Full details are requested by that row's
        // uniqueIndex and seller ID.
        ClientSendProtocolMsg.SendGetNewShopGoodByIndex(type, m_newshopGoodInfoList[index].uniqueIndex, m_newshopGoodInfoList[index].sellerRid);
    }

    private void GetNewShopGoodByIndexResponse(MessageRouteArg arg)
    {
        if (arg != null)
        {
            // A pet reply with petInfo opens pet details. An item reply with itemInfo opens item
            // details in Look mode. Any other combination opens nothing.
            if(arg.newShopType==(int)ENewShopType.Pet && arg.petInfo != null)
            {
                UITool.OpenUIPetDetailsScreen(arg.petInfo.petId, arg.petInfo);
            }
            else
            {
                if (arg.newShopType == (int)ENewShopType.Item && arg.itemInfo != null)
                {
                    UITool.OpenUIItemDetailsScreen(arg.itemInfo.itemId,arg.itemInfo, EUIItemMode.Look,0);
                }
            }            
        }
    }

    //更新商品信息
    private void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        UIBourseGoodsItemScreen item = subScreenBase as UIBourseGoodsItemScreen;
        item.Updata(m_newshopGoodInfoList[index], index, m_shopTyp);
    }

    private void NewShopGetItemPriceRecord(Other_NewShopGetItemPriceRecord.response response)
    {
        if (response != null)
        {
            // A reply is accepted when its currency equals the current one, or when the current
            // one is 0 and the reply is in diamonds. This matches how 0 is sent. A reply for a
            // different item ID than Index is also ignored.
            if (currency == response.currecy || (currency == 0 && response.currecy == (long)RewardType.k_Diamond))
            {
                if (Index == response.itemId)
                {
                    if (response.allNum > 0)
                    {
                        // The average is total price divided by count as a float: allPrice 250
                        // with allNum 4 shows 62.5. With no sales, both labels show message 70510
                        // instead.
                        m_Ctrl.txtAverage.text = ((float)response.allPrice / response.allNum).ToString();
                        m_Ctrl.txtLow.text = response.lowPrice.ToString();
                    }
                    else
                    {
                        m_Ctrl.txtAverage.text = LanguageUtil.GetLanguageMsgByID(70510);
                        m_Ctrl.txtLow.text = LanguageUtil.GetLanguageMsgByID(70510);
                    }
                }
            }
        }
    }

    private void NewShopGetPetPriceRecord(Other_NewShopGetPetPriceRecord.response response)
    {
        if (response != null)
        {
            // This applies the same currency rule as the item record, matched on petId.
            if (currency == response.currecy || (currency == 0 && response.currecy == (long)RewardType.k_Diamond))
            {
                if (Index == response.petId)
                {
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
            }
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.UnRegSprotoEvent<Other_GetNewShopBoothGoodInfo.response>(GetNewShopBoothGoodInfoResponse);
        MessageRoute.UnReg(typeof(Other_NewShopBuyGood.response), NewShopBuyGoodResponse);
        MessageRoute.UnReg(typeof(Other_GetNewShopGoodByIndex.response), GetNewShopGoodByIndexResponse);

        EventManager.OnClickBourseBuyItem.RemoveListener(OnClickBourseBuyItem);
        EventManager.OnClickBourseTabItem.RemoveListener(OnClickBourseTabItem);
        EventManager.OnClickBourseCategoryItem.RemoveListener(OnClickBourseCategoryItem);
        EventManager.OnClickBourseGoodsItem.RemoveListener(OnClickBourseGoodsItem);
        EventManager.OnBoursePriceType.RemoveListener(SetMode);

        EventManager.UnRegSprotoEvent<Other_NewShopGetItemPriceRecord.response>(NewShopGetItemPriceRecord);
        EventManager.UnRegSprotoEvent<Other_NewShopGetPetPriceRecord.response>(NewShopGetPetPriceRecord);
    }
}
