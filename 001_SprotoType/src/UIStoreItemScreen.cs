/*
 * Drives one reusable cell of the store list. UpdateItem fills the cell from a ShopMallDefine, and
 * OnClick makes it the single highlighted cell. The selected entry lives in a static field shared
 * by all cells, so when the layout recycles a cell for another entry, UpdateItem works out the
 * highlight again from that entry. A click broadcasts this cell through OnSelectLuaItem, which the
 * store screen uses to refresh its detail panel.
 */
using Data;
using UnityEngine.UI;
public class UIStoreItemScreen : SubScreenBase
{
    private UIStoreItemCtrl m_Ctrl;

    private ScrollCellParameter m_Param;

    /// <summary>
    /// Shared by every cell, so the selection survives cell reuse and rebuilds.
    /// </summary>
    private static ShopMallDefine selectedShop;

    public ShopMallDefine shop;
    public UIStoreItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIStoreItemCtrl;
        m_Param = param as ScrollCellParameter;
        // Clearing first stops a repeated OnInit from stacking duplicate handlers.
        m_Ctrl.tog.onClick.RemoveAllListeners();
        m_Ctrl.tog.onClick.AddListener(() =>
        {
            OnClick();
        });
    }

    //点击切换左右
    public void OnClick()
    {
        EventManager.OnSelectLuaItem.BroadcastMessage(this);
        for (int i = 0; i < m_Param.reuseLayout.subScreenList.Count; i++)
        {
            UIStoreItemScreen item = m_Param.reuseLayout.subScreenList[i] as UIStoreItemScreen;
            if (item != this)
            {
                item.SetSelect(false);
            }
        }

        selectedShop = shop;
        SetSelect(true);
    }

    public void UpdateItem(ShopMallDefine shop, ECurrecyType currecyType)
    {
        this.shop = shop;
        m_Ctrl.txtPrice.text = shop.priceDefaultInit.ToString();
        // A fresh item view is built on each update, and its click also routes to OnClick.
        UICommonItemScreen commItemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl,
            new UICommonItemScreenParameter(() => OnClick()));
        commItemScreen.Init();
        commItemScreen.UpdateItemById(shop.goodsId);
        m_Ctrl.imgCurrecy.sprite = UITool.GetCurrencyImage((int)currecyType);
        if (m_Ctrl.imgBang != null)
        { 
            // Shown only when the item config's bind equals 1; skipped when the cell has no
            // imgBang.
            m_Ctrl.imgBang.SetActiveEx(Common.m_Configs.GetItemByID(shop.goodsId).bind == 1);
        }
        // Highlights the cell only when the shop entry bound to it is the selected entry.
        SetSelect(Equals(selectedShop, shop));
        ctrl.name = shop.goodsId.ToString();
    }


    public void SetSelect(bool selected)
    {
        m_Ctrl.select.SetActiveEx(selected);
    }


}
