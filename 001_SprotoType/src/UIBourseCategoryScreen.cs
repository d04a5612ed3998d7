/*
 * Drives the paged category list. It asks the server for one page of good IDs for the selected
 * booth and binds each returned ID to a UIBourseCategoryItemScreen cell. Several handlers share
 * state: the booth set by OnClickBourseTabItem, the current and maximum page, the goods index and
 * pet data ID from OnClickBourseGoods, and the price type. A tab must be chosen before the page
 * buttons, a category click or a visible price change run, because those read ShopBooth's fields.
 * Replies tagged with a different price type are dropped.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Events;
using SprotoType;
using Data;
using System.Collections.Generic;

public class UIBourseCategoryScreen : SubScreenBase
{
    private UIBourseCategoryCtrl m_Ctrl = null;

    //商品类别当前页
    private int m_typePage;
    //商品类别最大页
    private int m_typeMaxPage;

    //商品类型
    private int m_shopTyp;

    //商品列表
    private List<long> m_shopTypeList = new List<long>();

    //类别
    private ShopBoothNameDefine ShopBooth;

    /// <summary>
    /// goodsIndex and petDataId are only stored from OnClickBourseGoods and sent with every page
    /// request.
    /// </summary>
    private int goodsIndex;
    //宠物数据ID
    private int petDataId;

    /// <summary>
    /// priceType is sent with every page request and is also used to reject replies for another
    /// price type.
    /// </summary>
    private int priceType;

    public UIBourseCategoryScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBourseCategoryCtrl;
        m_typePage = 1;
        m_typeMaxPage = 1;
        InitScreen();
        InitEvent();
    }

    //初始化事件
    private void InitEvent()
    {
        EventManager.RegSprotoEvent<Other_GetNewShopBoothGoodType.response>(GetNewShopBoothGoodTypeResponse);
        EventManager.OnBoursePriceType.AddEventListener(OnBoursePriceType);

        EventManager.OnClickBourseTabItem.AddEventListener(OnClickBourseTabItem);
        EventManager.OnClickBourseCategoryItem.AddEventListener(OnClickBourseCategoryItem);
        EventManager.OnClickBourseGoods.AddEventListener(OnClickBourseGoods);  
        // The page buttons keep m_typePage within 1..m_typeMaxPage and request the new page
        // immediately. The server's reply then sets the page again.
        m_Ctrl.left.onClick.AddListener(() =>
        {
            if (m_typePage > 1)
            {
                m_typePage--;
                ClientSendProtocolMsg.SendGetNewShopBoothGoodType(ShopBooth.ID, m_typePage,goodsIndex,petDataId,priceType);
            }
        });
        m_Ctrl.right.onClick.AddListener(() =>
        {
            if (m_typePage < m_typeMaxPage)
            {
                m_typePage++;
                ClientSendProtocolMsg.SendGetNewShopBoothGoodType(ShopBooth.ID, m_typePage, goodsIndex, petDataId, priceType);
            }
        });
    }

    //初始化Screen
    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIBourseCategoryItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    //设置商品类型回应
    private void GetNewShopBoothGoodTypeResponse(Other_GetNewShopBoothGoodType.response response)
    {
        if (response != null)
        {
            // A reply whose price type differs from the current one is ignored, so a reply for an
            // earlier selection cannot overwrite the list.
            if (response.priceType != priceType)
                return;
            // The list reference is replaced with the reply's list, not copied.
            m_shopTypeList = response.goodId;
            m_typePage = (int)response.page;
            m_typeMaxPage = (int)response.maxPage;

            // cellCount is set before Rebuild, so the layout asks OnUpdateItem for exactly Count
            // cells.
            m_Ctrl.reuseLayout.cellCount = m_shopTypeList.Count;
            if (m_shopTypeList.Count == 0)
            {
                m_Ctrl.no.SetActive(true);
            }
            else
            {
                m_Ctrl.no.SetActive(false);
            }
            m_Ctrl.reuseLayout.Rebuild(true, true, false, false);

            // For example, page 2 of 5 shows "2/5".
            m_Ctrl.symbol.text = m_typePage.ToString() + "/" + m_typeMaxPage.ToString();
        }
    }

    private void OnClickBourseTabItem(ShopBoothNameDefine shopBooth)
    {
        // groupType becomes m_shopTyp, which decides whether cells render items or pets.
        ShopBooth = shopBooth;
        m_shopTyp = ShopBooth.groupType;
    }

    private void OnClickBourseCategoryItem(int index)
    {
        // The clicked ID from the cell becomes the index of the goods request. The request also
        // carries the booth's groupType and the current category page.
        ClientSendProtocolMsg.SendGetNewShopBoothGoodInfo(ShopBooth.groupType, index, m_typePage,priceType);
    }

    private void OnClickBourseGoods(int index, int _petDataId)
    {
        goodsIndex = index;
        petDataId = _petDataId;
    }

    //更新
    private void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        UIBourseCategoryItemScreen item = subScreenBase as UIBourseCategoryItemScreen;
        // The cell's type comes from m_shopTyp of the last tab click, not from the reply.
        item.Updata(m_shopTypeList[index],index, m_shopTyp);
    }

    //更新价格类型
    private void OnBoursePriceType(int _type)
    {
        // A repeat of the same type does nothing. A request goes out only while this panel's own
        // GameObject is active. Otherwise only the stored type changes, and the next page request
        // carries it.
        if (priceType== _type)
            return;
        priceType = _type;
        if (ctrl.gameObject.activeSelf)
            ClientSendProtocolMsg.SendGetNewShopBoothGoodType(ShopBooth.ID, m_typePage, goodsIndex, petDataId,priceType);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.UnRegSprotoEvent<Other_GetNewShopBoothGoodType.response>(GetNewShopBoothGoodTypeResponse);
        EventManager.OnClickBourseTabItem.RemoveListener(OnClickBourseTabItem);
        EventManager.OnClickBourseCategoryItem.RemoveListener(OnClickBourseCategoryItem);
        EventManager.OnClickBourseGoods.RemoveListener(OnClickBourseGoods);
        EventManager.OnBoursePriceType.RemoveListener(OnBoursePriceType);
    }
}
