/*
 * Fills a 20-cell reusable grid with bag slots 1 to 20, each drawn by an item cell screen. It
 * keeps the latest KillItemInfo list from OnClickSacrificeItem and passes it to cells for greying,
 * and re-reads the bag and rebuilds the grid whenever an Item_ItemInfo request message arrives.
 */
using System.Collections.Generic;
using Data;
using DG.Tweening;
using Sproto;
using UnityEngine;
using UnityEngine.UI;

public class UIItemCombinRightRightItemPetScreen : SubScreenBase
{
    private UIItemCombinRightRightItemPetCtrl m_Ctrl;
    public UIItemCombinRightRightItemPetScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        // Loaded in the constructor so itemList is ready before the grid asks for cells during
        // OnInit.
        itemList = DataManager.Instance.GetBagAllItem(0, ItemStorge.BAG);
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIItemCombinRightRightItemPetCtrl;

        InitScreen();

        ButtonEvent();
    }

    private void ButtonEvent()
    {
        EventManager.OnClickSacrificeItem.AddEventListener(OnClickSacrificeItem);
        MessageRoute.Reg(typeof(SprotoType.Item_ItemInfo.request), ItemInfoResponse);
    }

    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIItemCombinRightRightItemPetItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        // The grid always has itemMaxCount cells; slots with no item are drawn empty.
        m_Ctrl.reuseLayout.cellCount = itemMaxCount;
    }

    private void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        var uiItemCombinRightDownItemPetScreen = screenBase as UIItemCombinRightRightItemPetItemScreen;
        // Bag keys start at 1, so cell index 0 shows key 1 and cell 19 shows key 20.
        if (itemList.ContainsKey(index + 1) && itemList[index + 1].itemId > 0)
        {
            uiItemCombinRightDownItemPetScreen.Updata(itemList[index + 1].itemId, itemList[index + 1].itemInfo, itemList[index + 1].itemIndex, itemInfos);
        }
        else
        {
            // Negative id and null info make the cell clear itself.
            uiItemCombinRightDownItemPetScreen.Updata(-1,null,-1,null);
        }
    }

    private void OnClickSacrificeItem(KillItemDefine _itemDefine,KillPetDefine _petDefine,GameObject _select)
    {
        if (_itemDefine!=null)
        {
            // Only cached here without a rebuild; the cells regrey themselves from the same event,
            // and the cached list is used on the next redraw.
            itemInfos = _itemDefine.killInfo;
        }

    }

    private void ItemInfoResponse(MessageRouteArg arg)
    {
        itemList = DataManager.Instance.GetBagAllItem(0, ItemStorge.BAG);
        // Redraws visible cells so they pick up the reloaded itemList.
        m_Ctrl.reuseLayout.Rebuild(false,false,false,false);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnClickSacrificeItem.RemoveListener(OnClickSacrificeItem);
        MessageRoute.UnReg(typeof(SprotoType.Item_ItemInfo.request), ItemInfoResponse);
    }

    private Dictionary<long, ItemSet> itemList;
    private const int itemMaxCount = 20;
    private List<KillItemInfo> itemInfos;
}
