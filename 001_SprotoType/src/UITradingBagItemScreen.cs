/*
 * Fills one cell of the trading bag grid with an item or a pet, or leaves it blank. UpdataBag and
 * UpdataPet each show one of the two sub-widgets, hide the other and rebind the cell button. A
 * click opens the detail view and broadcasts the selection along with the cell's highlight object,
 * which the trading screen uses to remember what to offer.
 */
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UITradingBagItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl CommonItem;
    public CommonPetCtrl CommonPet;
    public GameObject select;
    public GameObject imgLock;
    public Button btn;
}

public class UITradingBagItemScreen : SubScreenBase
{

    UITradingBagItemCtrl m_Ctrl;
    long itemId;
    long itemIndex;
    public UITradingBagItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UITradingBagItemCtrl;
        // The highlight starts hidden. The trading screen turns it on through the object passed in
        // the click broadcasts.
        m_Ctrl.select.SetActive(false);
    }

    /// <summary>
    /// An itemId of zero or below renders an empty slot with the button hidden. Otherwise itemInfo
    /// must be non-null because its itemId is read. isLock drives the lock overlay in both cases,
    /// and count is narrowed to int for display.
    /// </summary>
    public void UpdataBag(long _itemId, int _itemPos, long _itemIndex, bool isLock, ItemInfo itemInfo, long count)
    {
        m_Ctrl.imgLock.SetActive(isLock);
        m_Ctrl.CommonPet.SetActiveEx(false);
        //图标
        itemId = _itemId;
        itemIndex = _itemIndex;
        if (itemId > 0)
        {
            m_Ctrl.CommonItem.SetActiveEx(true);
            var commonItem = new UICommonItemScreen(m_Ctrl.CommonItem, null);
            var itemDefine = Common.m_Configs.GetItemByID(itemInfo.itemId);
            // Listeners are cleared before adding, so a cell updated several times fires only the
            // latest item's handler.
            commonItem.UpdateItemByItemDefine(itemDefine, (int)count, itemIndex); m_Ctrl.btn.onClick.RemoveAllListeners();
            m_Ctrl.btn.onClick.AddListener(() =>
            {
                UITool.OpenUIItemDetailsScreen(itemInfo.itemId, itemInfo, EUIItemMode.Look);
                EventManager.OnClickTradingItem.BroadcastMessage(itemInfo, itemIndex, m_Ctrl.select);
            });
            m_Ctrl.btn.SetActiveEx(true);
        }
        else
        {
            m_Ctrl.btn.SetActiveEx(false);
            m_Ctrl.CommonItem.SetActiveEx(false);
        }
    }


    /// <summary>
    /// A null info hides the pet widget and the button, and pets never show the lock overlay. index
    /// is passed on in the broadcast as the key the trading screen records.
    /// </summary>
    public void UpdataPet(PetInfo info, long index)
    {
        m_Ctrl.imgLock.SetActive(false);
        m_Ctrl.CommonItem.SetActiveEx(false);
        if (info != null)
        {
            m_Ctrl.CommonPet.SetActiveEx(true);
            var commonPet = new CommonPetScreen(m_Ctrl.CommonPet, null);
            commonPet.UpdatePet(info.petId, (int)info.trans, (int)info.level);
            m_Ctrl.btn.onClick.RemoveAllListeners();
            m_Ctrl.btn.onClick.AddListener(() =>
            {
                UITool.OpenUIPetDetailsScreen(info.petId, info);
                EventManager.OnClickTradingPet.BroadcastMessage(info, index, m_Ctrl.select);
            });
            m_Ctrl.btn.SetActiveEx(true);
        }
        else
        {
            m_Ctrl.CommonPet.SetActiveEx(false);
            m_Ctrl.btn.SetActiveEx(false);
        }

    }



}
