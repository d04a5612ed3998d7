/*
 * Shows a picker of bag items for one battle role, fills reused cells from that role's bag and
 * turns the chosen item into a battle command. OnLoadSuccessed reskins the panel, reads the
 * parameter, wires the close and select buttons, and subscribes to the cancel and item-selection
 * events. It then sizes the reuse layout, whose cell callback maps each cell to a bag slot.
 * OnSelectItem records the chosen item key and highlights its cell, and OnClickSelect acts on that
 * key and closes the screen.
 */
using System;
using System.Collections.Generic;
using SprotoType;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIBattleSelectItemScreen : ScreenBase
{
    private UIBattleSelectItemCtrl m_Ctrl;
    private UIBattleSelectItemScreenParameter m_Param;

    private List<ItemInfo> itemList;

    /// <summary>
    /// Key of the chosen entry in the role's itemInfos; 0 means nothing is chosen, and
    /// OnClickSelect then does nothing.
    /// </summary>
    private long selectItemIndex = 0;

    /// <summary>
    /// Cells that currently show a real item; OnUpdateItem adds and removes them so OnSelectItem
    /// only highlights filled cells.
    /// </summary>
    private List<BattleSelectItemCellScreen> itemLists = new List<BattleSelectItemCellScreen>();

    public UIBattleSelectItemScreen(ScreenParameter parameter) : base(UIConst.UIBattleSelectItem, parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();

        m_Ctrl = this.ctrl as UIBattleSelectItemCtrl;
        OnHuanPi();

        if (this.param != null)
        {
            m_Param = param as UIBattleSelectItemScreenParameter;
        }

        // Closing broadcasts a Bag cancel so listeners learn the command was dropped; this
        // screen's own OnCancelSelectBattleCmd also reacts to that event.
        m_Ctrl.btnClose.onClick.AddListener(() =>
        {
            CloseSelf();
            EventManager.OnCancelSelectBattleCmd.BroadcastMessage(EBattleCmdType.Bag);
        });

        RegisterFEvent(EventManager.OnCancelSelectBattleCmd.Register(OnCancelSelectBattleCmd));
        RegisterFEvent(EventManager.OnSelectItem.Register(OnSelectItem));

        m_Ctrl.btnSelect.onClick.AddListener(OnClickSelect);

        // Runs last because InitScreen reads m_Param.rid and m_Ctrl, both of which are set above.
        InitScreen();
    }

    /// <summary>
    /// Assigns asset-bundle sprites to fixed slots 0–8 of huanPi.images, so the control needs at
    /// least nine image entries in this order.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "img_jiaoyisuo_aoxian2");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "img_jingzhi");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_16");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jiantou"); 
    }

    private void OnCancelSelectBattleCmd(EBattleCmdType cmdType)
    {
        if (cmdType == EBattleCmdType.Bag)
        {
            CloseSelf();
        }
    }

    private void OnSelectItem(long itemIndex, long index)
    {
        selectItemIndex = itemIndex;

        // Goes through every tracked cell, so the cell whose item key matches is selected and all
        // the others are cleared.
        foreach (var item in itemLists)
        {
            if (item.itemInfo.itemIndex == itemIndex)
            {
                item.SetSelected(true);
            }
            else
            {
                item.SetSelected(false);
            }
        }
    }

    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(BattleSelectItemCellScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        // There is one cell per bag slot, taken from roleAttr.bagNum, so empty slots get cells
        // too.
        m_Ctrl.reuseLayout.cellCount = (int) MultiDataMgr<Role>.GetEx(m_Param.rid).roleAttr.bagNum;
    }

    private void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        var ss = subScreenBase as BattleSelectItemCellScreen;

        long itemIndex = 0;
        // Searches the items linearly for a bag item whose position is the cell index plus one;
        // for example, cell 3 matches itemPos 4. Items in other storages are ignored, and the
        // first match wins.
        foreach (var item in MultiDataMgr<Role>.GetEx(m_Param.rid).itemInfos)
        {
            if (item.Value.itemPos == index + 1 && item.Value.itemStorge == (int)ItemStorge.BAG)
            {
                itemIndex = item.Key;
                break;
            }
        }

        // A key of 0 means no item sits in this slot.
        if (itemIndex > 0)
        {
            var itemInfo = MultiDataMgr<Role>.GetEx(m_Param.rid).itemInfos[itemIndex];

            // The flag is true when the item is already among the role's battle items or is
            // equipment.
            var isSelect = Singleton<ItemLogic>.Instance.GetBattleItemIndexs(m_Param.rid).Contains((int)itemIndex) ||
                           Singleton<ItemLogic>.Instance.CheckIsEquip((int) itemInfo.itemId);

            ss.UpdateItem(itemInfo, isSelect);

            if (!itemLists.Contains(ss))
            {
                itemLists.Add(ss);
            }
        }
        else
        {
            // For an empty slot, the cell is cleared and dropped from itemLists so later
            // selections skip it.
            ss.UpdateItem(null, true);
            itemLists.Remove(ss);
        }
    }

    private void OnClickSelect()
    {
        if (selectItemIndex > 0)
        {
            var info = MultiDataMgr<Role>.GetEx(m_Param.rid).itemInfos[selectItemIndex];

            //如果是装备，直接发送装备指令
            if (Singleton<ItemLogic>.Instance.CheckIsEquip((int)info.itemId))
            {
                SingletonTemplate<BattleHandler>.Instance.SendBattleCmdImpl(RoleType.ROLE, BattleCmd.EQUIP, 0,
                    selectItemIndex.ToString(), false, "", false, "", m_Param.rid);
            }
            else
            {
                // The item key is saved as the role's last command argument before the item
                // command tip is shown.
                LocalStore.SetStringValue(LocalName.LastRoleCmdArg, selectItemIndex.ToString(), m_Param.rid);
                SingletonTemplate<BattleHandler>.Instance.ShowBattleCmdTip(BattleCmd.ITEM, RoleType.ROLE, m_Param.rid);
            }

            // Closes only after one of the command paths ran; with no selection the screen stays
            // open.
            CloseSelf();
        }
    }
}
