/*
 * Lists gems that can be inlaid into one item, in a reusable scrolling layout. OnInit collects the
 * role's bag gems plus the gems already inlaid on the target item, loads that item's info and
 * wires the get-gem button. UpdateScreen then keeps only the gems not inlaid in that info, sets
 * the cell count and rebuilds the layout. Cells are bound in OnUpdateGem, which also clicks the
 * first cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using PathCreation;
using SprotoType;

public class UIItemEquipRightCtrl : UISubCtrlBase
{
    public ReuseLayout reuseLayout;
    public GameObject noGem;
    public Button getGem;
}
public class UIItemEquipRightScreenParam : ScreenParameter
{
    public long itemId;
    public long itemIndex;
    public Role role;
    public UIItemEquipRightScreenParam(long id, long _itemIndex, Role _role)
    {
        this.itemId = id;
        this.itemIndex = _itemIndex;
        this.role = _role;
    }

}
public class UIItemEquipRightScreen : SubScreenBase
{
    private UIItemEquipRightCtrl m_Ctrl;
    private UIItemEquipRightScreenParam m_Param;
    /// <summary>
    /// Stays true unless OnInit finds at least one gem in the bag; gems already inlaid on the item
    /// do not clear it.
    /// </summary>
    private bool noGemFlg = true;
    /// <summary>
    /// Holds all candidate gems from OnInit; gemInstallList is the filtered subset that backs the
    /// layout cells.
    /// </summary>
    private List<ItemSet> gemList = new List<ItemSet>();
    private List<ItemSet> gemInstallList = new List<ItemSet>();
    private ItemInfo itemInfo;
    private long gemId;
    private long gemIndex;
    public UIItemEquipRightScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

	//-----------------------------------------------------------------------
	#region ui
	//初始化函数,请在该函数初始化ui
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIItemEquipRightCtrl;
        m_Param = param as UIItemEquipRightScreenParam;
        gemList.Clear();
        noGemFlg = true;
        foreach (var kv in m_Param.role.itemInfos)
        {
            var tmpData = Common.m_Configs.GetItemByID((int)kv.Value.itemId);
            if (tmpData == null)
            {
                continue;
            }
            else
            {
                if (tmpData.type == (int)ItemType.GEM && kv.Value.itemStorge==(int)ItemStorge.BAG)
                {
                    gemList.Add(new ItemSet(kv.Value.itemId, kv.Value.itemIndex, kv.Value));
                    noGemFlg = false;
                }
            }
        }
        // Gems on the target item are added only when itemIndex is positive and present in the
        // role's items.
        if (m_Param.itemIndex>0&&m_Param.role.itemInfos.ContainsKey(m_Param.itemIndex))
        {
            foreach (var itemInfo in m_Param.role.itemInfos[m_Param.itemIndex].inslaySave)
            {
                gemList.Add(new ItemSet(itemInfo.itemId, itemInfo.itemIndex, itemInfo));
            }
        }
        // IsInstall reads this item's inslaySave, so this must be loaded before UpdateScreen runs.
        itemInfo = NetDataManager.Instance.GetItemInfo(m_Param.itemId, m_Param.itemIndex, NetDataManager.EItemForm.Bag,m_Param.role.roleAttr.rid);      
        m_Ctrl.getGem.onClick.RemoveAllListeners();
        m_Ctrl.getGem.onClick.AddListener(() =>
        {
            // Reuses an open bag panel by changing its mode, otherwise opens one in ItemMap mode;
            // the equip screen closes in both cases.
            UIBagPanelScreen ui = SingletonMono<GameUIManager>.Instance.GetUI<UIBagPanelScreen>();
            if (ui != null)
            {
                ui.SetMode();
            }
            else
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIBagPanelScreen>(new UIBagPanelScreenParam(EUIBagMode.ItemMap));
            }
            SingletonMono<GameUIManager>.Instance.CloseUI<UIItemEquipScreen>();
        });
        InitScreen();
    }
	//-----------------------------------------------------------------------
    protected override void OnDestroy()
    {
        base.OnDestroy();
        m_Ctrl.getGem.onClick.RemoveAllListeners();
    }
    #endregion
    /// <summary>
    /// Returns true when no gem inlaid on itemInfo matches both this id and this index, that is,
    /// when the gem is not inlaid on this item.
    /// </summary>
    bool IsInstall(long itemId, long itemIndex)
    {
        foreach (var gemInfo in itemInfo.inslaySave)
        {
            if (gemInfo.itemId == itemId && gemInfo.itemIndex == itemIndex)
            {
                return false;
            }
        }
        return true;
    }
    private void InitScreen()
    {
        Debug.Log("gemList:" + gemList.Count);
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIItemGemItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateGem;
        // gemInstallList is empty until UpdateScreen fills it, so the layout starts with zero
        // cells.
        m_Ctrl.reuseLayout.cellCount = gemInstallList.Count;
        SetNoGem();
    }
    public void UpdateScreen()
    {
        gemInstallList.Clear();
        foreach (var gem in gemList)
        {
            if (IsInstall(gem.itemId,gem.itemIndex))
            {
                gemInstallList.Add(gem);
            }
        }
        m_Ctrl.reuseLayout.cellCount = gemInstallList.Count;
        m_Ctrl.reuseLayout.Rebuild(false, false, false, false);
        SetNoGem();
    }
    private void OnUpdateGem(SubScreenBase screenBase, int index)
    {
        var ctrl = screenBase as UIItemGemItemScreen;
        ctrl.UpdateItem(gemInstallList[index].itemId, gemInstallList[index].itemIndex, gemInstallList[index].itemInfo);
        // Each time cell 0 is bound, its screen's click handler runs, selecting the first gem.
        if (index==0)
        {
            ctrl.OnClickBtn();
        }
    }
    private void SetNoGem()
    {
        m_Ctrl.noGem.SetActive(noGemFlg);
        // The get-gem button is hidden in every case; only the no-gem hint follows noGemFlg.
        m_Ctrl.getGem.SetActiveEx(false);
    }
}
