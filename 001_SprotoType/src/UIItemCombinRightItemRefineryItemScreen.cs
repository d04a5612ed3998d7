/*
 * Drives one slot of the refinery panel. Slots 1 and 2 hold a bag item whose ID is in the slot's
 * list, and slot 3 holds a count of luck stones. The parent calls Updata to set the slot's list,
 * index and recipe, and calls Initialize to show a locked, empty slot. Clicking the slot opens a
 * selector for slots 1 and 2, or a number input for slot 3. Picks and counts come back through the
 * global OnSelectItemInfo and OnClickInputOk events, which every slot receives and filters by
 * index. After a change the slot broadcasts OnClickRefineryItem so the parent can recompute the
 * success rate.
 */
using Data;
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIItemCombinRightItemRefineryItemScreen : SubScreenBase
{
	private UIItemCombinRightItemRefineryItemCtrl m_Ctrl;

	/// <summary>
	/// Item IDs this slot accepts. The selector is opened with this list, and OnPutIn searches the
	/// bag for each ID in it.
	/// </summary>
	private List<long> list;

	/// <summary>
	/// Slot number set by the parent: 1, 2 or 3. It chooses the click behaviour and is matched
	/// against the index carried by OnSelectItemInfo, because every slot hears every selection.
	/// </summary>
	private int index;

	/// <summary>
	/// Item placed in this slot, or null when the slot is empty. The parent reads it to check that
	/// both item slots are filled and to send their itemIndex values.
	/// </summary>
	public SprotoType.ItemInfo itemInfo;

	/// <summary>
	/// Bag stacks of the luck stone item, or null when the bag holds none. When it is null, a click
	/// shows a tip instead of opening the input.
	/// </summary>
	private List<SprotoType.ItemInfo> luckInfo;

	/// <summary>
	/// Luck stone count entered for slot 3. The parent multiplies it by luckStone.addRate and sends
	/// it with the make request.
	/// </summary>
	public int luckNum;

	/// <summary>
	/// Recipe set only by the list overload of Updata. Slot 3 receives only the luck overload, so
	/// there it stays null and the recipe checks in OnSelectItemInfo are skipped.
	/// </summary>
	private Data.NewItemMakeDefine newItem;

	public UIItemCombinRightItemRefineryItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
	{
	}

	/// <summary>
	/// Shows the slot as open with the add marker, which undoes the locked look that Initialize
	/// sets, then hooks up the events.
	/// </summary>
	protected override void OnInit()
	{
		base.OnInit();
		this.m_Ctrl = (this.ctrl as UIItemCombinRightItemRefineryItemCtrl);
		this.m_Ctrl.gameLock.SetActive(false);
		this.m_Ctrl.bg.SetActive(true);
		// The add marker is null-checked here and in UpdateScreen, so a slot prefab may leave it
		// unset.
		if (this.m_Ctrl.add != null)
		{
			this.m_Ctrl.add.SetActive(true);
		}
		this.ButtonEvent();
	}

	private void ButtonEvent()
	{
		// Both listeners are global. OnDestroy unregisters them, and the parent calls Destroy
		// before every re-Init.
		EventManager.OnSelectItemInfo.AddEventListener(new Action<object, int>(this.OnSelectItemInfo));
		EventManager.OnClickInputOk.AddEventListener(new Action<int>(this.OnClickInputOk));
		// Clearing the listeners first keeps repeated OnInit calls from stacking click handlers.
		this.m_Ctrl.btn.onClick.RemoveAllListeners();
		this.m_Ctrl.btn.onClick.AddListener(delegate
		{
			// Slots 1 and 2 open the selector with this slot's ID list and index, so the chosen
			// item comes back tagged with that index.
			if (this.index != 3)
			{
				SingletonMono<GameUIManager>.Instance.OpenUI<UIRefinerySelecterScreen>(new UIRefinerySelecterScreenParam(EUISameItemSelecterScreenMode.Equip, this.list, this.index, Singleton<Role>.Instance), true);
			}
			else if (this.luckInfo != null)
			{
				// The luck slot opens the number input over the cached stone stacks.
				SingletonMono<GameUIManager>.Instance.OpenUI<UITradingInputScreen>(new UITradingInputScreenParam(this.luckInfo, null, false), true);
			}
			else
			{
				UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70681L), true);
			}
		});
	}

	/// <summary>
	/// Sets up an item slot (1 or 2) by storing the recipe, the accepted IDs and the index, and
	/// hides the icon until an item is chosen. itemInfo is not cleared here; the parent's preceding
	/// Destroy clears it.
	/// </summary>
	public void Updata(List<long> _list, int _index, Data.NewItemMakeDefine _newItem)
	{
		this.newItem = _newItem;
		this.list = _list;
		this.index = _index;
		this.m_Ctrl.icon.SetActiveEx(false);
	}

	/// <summary>
	/// Sets up the luck stone slot from the recipe's luckStone entry. It resets the count to 0,
	/// caches the bag stacks of info.itemId, and then shows the item icon, a monster head when only
	/// petId is set, or nothing.
	/// </summary>
	public void Updata(Data.NewItemMakerequireInfo info, int _index)
	{
		this.index = _index;
		this.luckNum = 0;
		List<SprotoType.ItemInfo> bagItemsByItemId = SingletonTemplate<NetDataManager>.Instance.GetBagItemsByItemId(info.itemId, Role.curLoginRid);
		if (bagItemsByItemId.Count > 0)
		{
			this.luckInfo = bagItemsByItemId;
		}
		else
		{
			this.luckInfo = null;
		}
		// When both itemId and petId are positive, itemId decides the icon.
		if (info.itemId > 0L)
		{
			Data.ItemDefine itemByID = Common.m_Configs.GetItemByID(info.itemId, null);
			this.m_Ctrl.icon.sprite = UITool.GetItemSprite(itemByID.imageId);
			this.m_Ctrl.icon.SetActiveEx(true);
		}
		else if (info.petId > 0L)
		{
			Data.MonsterDefine monsterByID = Common.m_Configs.GetMonsterByID(info.petId, null);
			this.m_Ctrl.icon.sprite = UITool.GetHeadSprite(monsterByID.imageId);
			this.m_Ctrl.icon.SetActiveEx(true);
		}
		else
		{
			this.m_Ctrl.icon.SetActiveEx(false);
		}
		this.m_Ctrl.icon.SetNativeSize();
		// Shows 0, which matches the count that was just reset.
		this.m_Ctrl.symbol.text = this.luckNum.ToString();
	}

	/// <summary>
	/// Handles a selection that is broadcast to all slots. The slot whose index matches checks the
	/// item against the recipe (stat minimums for the item's group, then inlay count) and against
	/// the item's lock, and then takes it. A slot with a different index that holds the same object
	/// drops it, so one item cannot sit in two slots. Every path that does not return early ends
	/// with the OnClickRefineryItem broadcast.
	/// </summary>
	private void OnSelectItemInfo(object _itemInfo, int selectIndex)
	{
		SprotoType.ItemInfo itemInfo = _itemInfo as SprotoType.ItemInfo;
		// The recipe checks run only when a recipe is set and the selection targets this slot.
		if (this.newItem != null && this.index == selectIndex)
		{
			// The group (aList, bList or cList) that holds the item's ID supplies the stat
			// minimums. An ID found in no group skips the stat checks but still faces the inlay
			// check.
			Data.NewItemMakerequireInfo newItemMakerequireInfo = this.NewItemMakerequireInfo((int)itemInfo.itemId);
			if (newItemMakerequireInfo != null)
			{
				// A minimum of zero means no requirement. Example: gong 50 with physicalAttackFix
				// 40 rejects the item, shows the tip, and leaves the slot unchanged.
				if (newItemMakerequireInfo.gong != 0 && itemInfo.physicalAttackFix < newItemMakerequireInfo.gong)
				{
					UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70682L, new object[]
					{
						newItemMakerequireInfo.gong
					}), true);
					return;
				}
				if (newItemMakerequireInfo.fang != 0 && itemInfo.physicalDefenseFix < newItemMakerequireInfo.fang)
				{
					UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70683L, new object[]
					{
						newItemMakerequireInfo.fang
					}), true);
					return;
				}
				if (newItemMakerequireInfo.min != 0 && itemInfo.agileFix < newItemMakerequireInfo.min)
				{
					UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70684L, new object[]
					{
						newItemMakerequireInfo.min
					}), true);
					return;
				}
				if (newItemMakerequireInfo.xue != 0 && itemInfo.hpMaxFix < newItemMakerequireInfo.xue)
				{
					UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70685L, new object[]
					{
						newItemMakerequireInfo.xue
					}), true);
					return;
				}
			}
			// needInslayNum 0 accepts any item; otherwise inslayNum must be at least that number.
			if (this.newItem.needInslayNum != 0 && itemInfo.inslayNum < this.newItem.needInslayNum)
			{
				UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70686L, new object[]
				{
					this.newItem.needInslayNum
				}), true);
				return;
			}
		}
		if (this.index == selectIndex)
		{
			// Locked items are rejected even when no recipe is set.
			if (itemInfo.itemLock)
			{
				UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71242L), true);
				return;
			}
			this.itemInfo = itemInfo;
			this.UpdateScreen();
		}
		else if (this.itemInfo == itemInfo)
		{
			// This slot holds the same object that was just chosen for another slot, so this slot
			// is emptied.
			this.itemInfo = null;
			this.UpdateScreen();
		}
		// Lets the parent recompute the success rate. It also fires when neither branch above
		// applied.
		EventManager.OnClickRefineryItem.BroadcastMessage();
	}

	/// <summary>
	/// Shows the held item's icon and hides the add marker, or does the reverse when the slot is
	/// empty.
	/// </summary>
	private void UpdateScreen()
	{
		if (this.itemInfo != null)
		{
			Data.ItemDefine itemByID = Common.m_Configs.GetItemByID(this.itemInfo.itemId, null);
			this.m_Ctrl.icon.sprite = UITool.GetItemSprite(itemByID.imageId);
			this.m_Ctrl.icon.SetActiveEx(true);
			if (this.m_Ctrl.add != null)
			{
				this.m_Ctrl.add.SetActive(false);
			}
		}
		else
		{
			this.m_Ctrl.icon.SetActiveEx(false);
			if (this.m_Ctrl.add != null)
			{
				this.m_Ctrl.add.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Takes the entered count only when this slot's control has a symbol text. Slots without one
	/// ignore the event even though every slot receives it.
	/// </summary>
	private void OnClickInputOk(int _num)
	{
		if (this.m_Ctrl.symbol != null)
		{
			this.luckNum = _num;
			this.m_Ctrl.symbol.text = _num.ToString();
			EventManager.OnClickRefineryItem.BroadcastMessage();
		}
	}

	/// <summary>
	/// Auto-fills the slot. It gathers bag items for every accepted ID in list order and picks the
	/// first that passes Condition and is not _info. The pick goes through the same
	/// OnSelectItemInfo broadcast as a manual choice, so the usual checks and slot exclusivity
	/// apply. Returns the chosen item, or null when none qualifies.
	/// </summary>
	public SprotoType.ItemInfo OnPutIn(SprotoType.ItemInfo _info)
	{
		List<SprotoType.ItemInfo> list = new List<SprotoType.ItemInfo>();
		foreach (long current in this.list)
		{
			foreach (SprotoType.ItemInfo bagItem in SingletonTemplate<NetDataManager>.Instance.GetBagItemsByItemId(current, Role.curLoginRid))
			{
				list.Add(bagItem);
			}
		}
		if (list != null && list.Count > 0)
		{
			foreach (SprotoType.ItemInfo bagItem in list)
			{
				// This is a reference comparison, so a different stack with the same item ID is
				// still allowed.
				if (_info != bagItem && this.Condition(bagItem))
				{
					EventManager.OnSelectItemInfo.BroadcastMessage(bagItem, this.index);
					return bagItem;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Shows the locked, empty look used before a recipe is chosen. OnInit reverses it.
	/// </summary>
	public void Initialize()
	{
		this.m_Ctrl.gameLock.SetActive(true);
		this.m_Ctrl.bg.SetActive(false);
	}

	/// <summary>
	/// Returns the requirement block of the first list among aList, bList and cList that contains
	/// id, checked in that order. Returns null when no list contains it or no recipe is set.
	/// Example: an id present in both bList and cList returns bListInfo.
	/// </summary>
	private Data.NewItemMakerequireInfo NewItemMakerequireInfo(int id)
	{
		if (this.newItem != null)
		{
			foreach (long current in this.newItem.aList)
			{
				if (current == (long)id)
				{
					return this.newItem.aListInfo;
				}
			}
			foreach (long current in this.newItem.bList)
			{
				if (current == (long)id)
				{
					return this.newItem.bListInfo;
				}
			}
			foreach (long current in this.newItem.cList)
			{
				if (current == (long)id)
				{
					return this.newItem.cListInfo;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Runs the same tests as OnSelectItemInfo but shows no tips, for use by auto-fill. A locked
	/// item, an unmet nonzero stat minimum, or too few inlays returns false.
	/// </summary>
	private bool Condition(SprotoType.ItemInfo info)
	{
		if (info.itemLock)
		{
			return false;
		}
		Data.NewItemMakerequireInfo newItemMakerequireInfo = this.NewItemMakerequireInfo((int)info.itemId);
		if (newItemMakerequireInfo != null)
		{
			if (newItemMakerequireInfo.gong != 0 && info.physicalAttackFix < newItemMakerequireInfo.gong)
			{
				return false;
			}
			if (newItemMakerequireInfo.fang != 0 && info.physicalDefenseFix < newItemMakerequireInfo.fang)
			{
				return false;
			}
			if (newItemMakerequireInfo.min != 0 && info.agileFix < newItemMakerequireInfo.min)
			{
				return false;
			}
			if (newItemMakerequireInfo.xue != 0 && info.hpMaxFix < newItemMakerequireInfo.xue)
			{
				return false;
			}
		}
		// Reads newItem without a null test, so it expects a recipe, as slots 1 and 2 have.
		return this.newItem.needInslayNum == 0 || info.inslayNum >= this.newItem.needInslayNum;
	}

	/// <summary>
	/// Unregisters the events and button listeners and clears the selection and the count. The
	/// parent calls this before each re-Init to reset the slot.
	/// </summary>
	protected override void OnDestroy()
	{
		base.OnDestroy();
		EventManager.OnSelectItemInfo.RemoveListener(new Action<object, int>(this.OnSelectItemInfo));
		EventManager.OnClickInputOk.RemoveListener(new Action<int>(this.OnClickInputOk));
		this.m_Ctrl.btn.onClick.RemoveAllListeners();
		this.itemInfo = null;
		this.luckNum = 0;
	}
}
