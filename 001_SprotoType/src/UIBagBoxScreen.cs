/*
 * Runs the fixed 45-cell bag grid from a dictionary that maps one-based slot positions to ItemSet
 * entries from DataManager. SetMode switches between None, Editor and Delete. It publishes the
 * mode through the static isEditor and isDel flags that every cell reads on click, and it
 * broadcasts the mode. In Editor mode a cell's swap event records a source slot first and then, on
 * a second slot, either asks to merge or swaps the entries locally and sends a change-position
 * request. Delete mode gathers the marked cells into one batch-delete request. Server responses
 * and role or item events reload itemList and rebuild the layout. OnUpdateItem and the swap code
 * read role, so SetRole must run before cells update.
 */
using System.Collections.Generic;
using Data;
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Scene references; SetMode decides which of these buttons and labels are visible.
/// </summary>
public class UIBagBoxCtrl : UISubCtrlBase
{
	public ReuseLayout reuseLayout;

	public Button btnShowName;

	public Button btnDelMgr;

	public Button btnEditor;

	public Button btnCancel;

	public Button btnDelCancel;

	public Button btnDel;

	public Image imgEditor;

	public TextMeshProUGUI txtEditor;

	public Image imgDel;

	public TextMeshProUGUI txtDel;
}
public class UIBagBoxScreen : SubScreenBase
{
	private UIBagBoxCtrl m_Ctrl;

	/// <summary>
	/// Matches the literal 45 given to cellCount in InitScreen.
	/// </summary>
	private const int itemMaxCount = 45;

	/// <summary>
	/// Keys are one-based slot positions, and a missing key means an empty slot; swaps change
	/// entries in place.
	/// </summary>
	private Dictionary<long, ItemSet> itemList;

	private bool isShowName;

	private Role role;

	/// <summary>
	/// Source slot of a pending swap, or -1 for none; cells read it right after they broadcast a
	/// swap.
	/// </summary>
	public static long lastItemPos = -1L;

	/// <summary>
	/// Written by SetMode and read by every cell on click.
	/// </summary>
	public static bool isEditor;

	public static bool isDel;

	private EBagMode mode;

	/// <summary>
	/// Copy of the source item; itemId -1 means no source item is held.
	/// </summary>
	private ItemSet lastItemSet = new ItemSet(-1L, 0L, null);

	private UIBagPanelScreen parentScreen;

	/// <summary>
	/// Item index from the latest move-to-bag response; the matching cell is highlighted once and
	/// the value is then set to -1.
	/// </summary>
	private long getItemIndex;

	public UIBagBoxScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
		: base(_ctrl, parameter)
	{
		// Loads with rid 0 before any role is known; SetRole reloads the list for the real role.
		itemList = SingletonTemplate<DataManager>.Instance.GetBagAllItem(0L, ItemStorge.BAG);
	}

	protected override void OnInit()
	{
		base.OnInit();
		m_Ctrl = ctrl as UIBagBoxCtrl;
		parentScreen = ctrl.parentScreen as UIBagPanelScreen;
		// Each subscription made here is removed in OnDestroy.
		EventManager.OnItemSwap.AddEventListener(OnItemSwap);
		EventManager.RegSprotoEvent<Item_batchDelItem.response>(OnBatchDelItem);
		EventManager.RegSprotoEvent<ItemHandle_GetItemToNewDepot.response>(OnGetItemToNewDepot);
		EventManager.OnRoleInfo.AddEventListener(OnRoleInfo);
		EventManager.OnItemInfo.AddEventListener(OnItemInfo);
		InitEvent();
		InitScreen();
	}

	private void SetMode(EBagMode _mode)
	{
		mode = _mode;
		// The broadcast runs before the static flags change, so a listener that reads isEditor or
		// isDel during it sees the previous mode.
		EventManager.OnClickBagEditor.BroadcastMessage(mode);
		isEditor = mode == EBagMode.Editor;
		isDel = mode == EBagMode.Delete;
		// None shows the editor and delete-manager buttons. Editor shows cancel plus the editor
		// image and text. Delete shows delete, delete-cancel and its image and text. The name
		// button is always shown.
		m_Ctrl.btnShowName.SetActiveEx(true);
		m_Ctrl.btnEditor.SetActiveEx(mode == EBagMode.None);
		m_Ctrl.btnDelMgr.SetActiveEx(mode == EBagMode.None);
		m_Ctrl.btnCancel.SetActiveEx(mode == EBagMode.Editor);
		m_Ctrl.imgEditor.SetActiveEx(mode == EBagMode.Editor);
		m_Ctrl.txtEditor.SetActiveEx(mode == EBagMode.Editor);
		m_Ctrl.txtDel.SetActiveEx(mode == EBagMode.Delete);
		m_Ctrl.imgDel.SetActiveEx(mode == EBagMode.Delete);
		m_Ctrl.btnDel.SetActiveEx(mode == EBagMode.Delete);
		m_Ctrl.btnDelCancel.SetActiveEx(mode == EBagMode.Delete);
	}

	private void OnBatchDelItem(Item_batchDelItem.response response)
	{
		m_Ctrl.reuseLayout.Rebuild();
	}

	private void ItemInfoResponse(MessageRouteArg arg)
	{
		itemList = SingletonTemplate<DataManager>.Instance.GetBagAllItem(role.roleAttr.rid, ItemStorge.BAG);
		m_Ctrl.reuseLayout.Rebuild();
	}

	private void OnItemInfo(long rid)
	{
		// Ignores item updates for roles other than the one shown.
		if (role.roleAttr.rid == rid)
		{
			itemList = SingletonTemplate<DataManager>.Instance.GetBagAllItem(role.roleAttr.rid, ItemStorge.BAG);
			m_Ctrl.reuseLayout.Rebuild();
		}
	}

	private void OnRoleInfo(long rid)
	{
		if (role.roleAttr.rid == rid)
		{
			m_Ctrl.reuseLayout.Rebuild();
		}
	}

	private void OnGetItemToNewDepot(ItemHandle_GetItemToNewDepot.response response)
	{
		// Stored before the rebuild so OnUpdateItem can highlight the item that arrived.
		getItemIndex = response.getItemIndex;
		m_Ctrl.reuseLayout.Rebuild();
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		EventManager.OnItemSwap.RemoveListener(OnItemSwap);
		EventManager.UnRegSprotoEvent<Item_batchDelItem.response>(OnBatchDelItem);
		EventManager.OnRoleInfo.RemoveListener(OnRoleInfo);
		EventManager.OnItemInfo.RemoveListener(OnItemInfo);
		EventManager.UnRegSprotoEvent<ItemHandle_GetItemToNewDepot.response>(OnGetItemToNewDepot);
	}

	private void InitScreen()
	{
		m_Ctrl.reuseLayout.cellScreenBase = typeof(UIBagBaseItemScreen);
		m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
		m_Ctrl.reuseLayout.cellCount = 45;
		SetMode(EBagMode.None);
	}

	private void InitEvent()
	{
		m_Ctrl.btnShowName.onClick.AddListener(OnClickShowName);
		m_Ctrl.btnDelMgr.onClick.AddListener(OnClickOpenDel);
		m_Ctrl.btnEditor.onClick.AddListener(OnClickEditor);
		m_Ctrl.btnCancel.onClick.AddListener(OnClickCancelEditor);
		m_Ctrl.btnDelCancel.onClick.AddListener(OnClickCancelDel);
		m_Ctrl.btnDel.onClick.AddListener(OnClickDel);
	}

	private void OnItemSwap(ItemInfo itemInfo, long itemPos, bool isBag)
	{
		// Only bag-cell clicks are handled here.
		if (isBag)
		{
			// Clicking the pending source slot again changes nothing.
			if (lastItemPos == itemPos)
			{
				return;
			}
			// First step: records the clicked item and position. If the clicked slot is empty,
			// itemId stays -1, so the next click is treated as a first step again.
			if (lastItemSet.itemId == -1)
			{
				if (itemInfo != null)
				{
					lastItemSet.itemId = itemInfo.itemId;
					lastItemSet.itemInfo = itemInfo;
					lastItemSet.itemIndex = itemInfo.itemIndex;
				}
				lastItemPos = itemPos;
				return;
			}
			// Rejects targets past the unlocked slots and keeps the source pending: with bagNum
			// 25, position 26 gives 25 >= 25 and returns.
			if (itemPos - 1 >= role.roleAttr.bagNum)
			{
				return;
			}
			// Both keys must exist before the in-place writes below, or the indexer would throw
			// KeyNotFoundException.
			if (!itemList.ContainsKey(lastItemPos))
			{
				itemList.Add(lastItemPos, new ItemSet(-1L, 0L, null));
			}
			if (!itemList.ContainsKey(itemPos))
			{
				itemList.Add(itemPos, new ItemSet(-1L, 0L, null));
			}
			// For mergeable items a Yes/No dialog opens. Yes sends a merge request and leaves the
			// local list for the server refresh. No runs the same plain swap as below.
			if (ItemLogic.TwoItemCanMerge(lastItemSet.itemInfo, itemList[itemPos].itemInfo, role.roleAttr.rid))
			{
				SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(80002L), delegate(EResult result)
				{
					if (result == EResult.Yes)
					{
						// The local list is still unchanged here, so this reads the source item's
						// own index.
						ClientSendProtocolMsg.SendItemChangePos(itemList[lastItemPos].itemIndex, itemPos, true, role.roleAttr.rid);
						lastItemPos = -1L;
						lastItemSet.itemId = -1L;
						m_Ctrl.reuseLayout.Rebuild();
					}
					else
					{
						if (itemInfo != null)
						{
							itemList[lastItemPos].itemId = itemInfo.itemId;
							itemList[lastItemPos].itemIndex = itemInfo.itemIndex;
							itemList[lastItemPos].itemInfo = itemInfo;
						}
						else
						{
							itemList[lastItemPos].itemId = -1L;
							itemList[lastItemPos].itemIndex = 0L;
							itemList[lastItemPos].itemInfo = null;
						}
						itemList[itemPos].itemId = lastItemSet.itemId;
						itemList[itemPos].itemIndex = lastItemSet.itemIndex;
						itemList[itemPos].itemInfo = lastItemSet.itemInfo;
						ClientSendProtocolMsg.SendItemChangePos(itemList[itemPos].itemIndex, itemPos, false, role.roleAttr.rid);
						lastItemPos = -1L;
						lastItemSet.itemId = -1L;
						m_Ctrl.reuseLayout.Rebuild();
					}
				}, null, EBoxStyle.YesNo));
				return;
			}
			// Plain swap: the target's item goes to the source slot and the recorded source item
			// goes to the target. For example, source 3 holding A and target 7 holding B end as
			// 3:B and 7:A. The request carries the moved item's index and the target position.
			if (itemInfo != null)
			{
				itemList[lastItemPos].itemId = itemInfo.itemId;
				itemList[lastItemPos].itemIndex = itemInfo.itemIndex;
				itemList[lastItemPos].itemInfo = itemInfo;
			}
			else
			{
				itemList[lastItemPos].itemId = -1L;
				itemList[lastItemPos].itemIndex = 0L;
				itemList[lastItemPos].itemInfo = null;
			}
			itemList[itemPos].itemId = lastItemSet.itemId;
			itemList[itemPos].itemIndex = lastItemSet.itemIndex;
			itemList[itemPos].itemInfo = lastItemSet.itemInfo;
			ClientSendProtocolMsg.SendItemChangePos(itemList[itemPos].itemIndex, itemPos, false, role.roleAttr.rid);
			lastItemPos = -1L;
			lastItemSet.itemId = -1L;
			m_Ctrl.reuseLayout.Rebuild();
		}
	}

	private void OnClickCancelEditor()
	{
		SetMode(EBagMode.None);
	}

	private void OnClickDel()
	{
		// While the role status equals RoleStatus.OUT_BATTLE, deletion is refused with a tip.
		if (role.roleAttr.status == (long)RoleStatus.OUT_BATTLE)
		{
			UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(6020L));
			return;
		}
		SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(70725L), delegate(EResult result)
		{
			if (result == EResult.Yes)
			{
				// Sends the delete, then leaves delete mode and clears the marks; the rebuild
				// waits for OnBatchDelItem.
				BatchDelItem();
				OnClickCancelDel();
			}
		}));
	}

	private void BatchDelItem()
	{
		List<long> list = new List<long>();
		// Reads the marks held by the cell objects in subScreenList; with none marked, an empty
		// list is still sent.
		foreach (SubScreenBase subScreen in m_Ctrl.reuseLayout.subScreenList)
		{
			UIBagBaseItemScreen uIBagBaseItemScreen = subScreen as UIBagBaseItemScreen;
			if (uIBagBaseItemScreen.GetDel())
			{
				list.Add(uIBagBaseItemScreen.itemIndex);
			}
		}
		ClientSendProtocolMsg.SendBatchDelItem(list, role.roleAttr.rid);
	}

	private void OnClickCancelDel()
	{
		SetMode(EBagMode.None);
		foreach (SubScreenBase subScreen in m_Ctrl.reuseLayout.subScreenList)
		{
			(subScreen as UIBagBaseItemScreen).SetDel(false);
		}
	}

	private void OnClickEditor()
	{
		SetMode(EBagMode.Editor);
		// Entering editor mode drops any pending swap source.
		lastItemPos = -1L;
		lastItemSet.itemId = -1L;
	}

	private void OnClickShowName()
	{
		// Flips the stored flag, applies it to the current cells and broadcasts the new value.
		isShowName = LocalStore.GetIntValue(LocalName.BagShowName) == 1;
		if (isShowName)
		{
			LocalStore.SetIntValue(LocalName.BagShowName, 0);
		}
		else
		{
			LocalStore.SetIntValue(LocalName.BagShowName, 1);
		}
		isShowName = !isShowName;
		foreach (SubScreenBase subScreen in m_Ctrl.reuseLayout.subScreenList)
		{
			(subScreen as UIBagBaseItemScreen).SetName(isShowName);
		}
		EventManager.OnShowBagName.BroadcastMessage(isShowName);
	}

	private void OnClickOpenDel()
	{
		SetMode(EBagMode.Delete);
	}

	public void Refresh()
	{
		foreach (SubScreenBase subScreen in m_Ctrl.reuseLayout.subScreenList)
		{
			UIBagBaseItemScreen uIBagBaseItemScreen = subScreen as UIBagBaseItemScreen;
			// Reapplies the item mode to existing cells, since the parent's mode decides between
			// use and deposit.
			if (parentScreen.mode == EUIBagMode.Bag)
			{
				uIBagBaseItemScreen.SetItemMode(EUIItemMode.Useable);
			}
			else
			{
				uIBagBaseItemScreen.SetItemMode(EUIItemMode.Deposit);
			}
		}
	}

	private void OnUpdateItem(SubScreenBase screenBase, int index)
	{
		UIBagBaseItemScreen uIBagBaseItemScreen = screenBase as UIBagBaseItemScreen;
		// Cell index is zero-based and the slot key is index+1. A cell counts as locked when index
		// >= bagNum, so bagNum 25 unlocks cells 0 to 24 and locks 25 to 44.
		if (itemList.ContainsKey(index + 1) && itemList[index + 1].itemId > 0)
		{
			uIBagBaseItemScreen.UpdateItem(itemList[index + 1].itemId, index + 1, itemList[index + 1].itemIndex, index >= role.roleAttr.bagNum, itemList[index + 1].itemInfo, role, true);
			bool isSelect = false;
			// Highlights the newly arrived item once, then clears getItemIndex so later rebuilds
			// do not highlight it again.
			if (itemList[index + 1].itemIndex == getItemIndex)
			{
				isSelect = true;
				getItemIndex = -1L;
			}
			uIBagBaseItemScreen.SetSelect(isSelect);
		}
		else
		{
			uIBagBaseItemScreen.UpdateItem(-1L, index + 1, -1L, index >= role.roleAttr.bagNum, null, role, true);
			uIBagBaseItemScreen.SetSelect(false);
		}
		// The parent panel's mode decides the cell action: Bag means use, anything else means
		// deposit.
		if (parentScreen.mode == EUIBagMode.Bag)
		{
			uIBagBaseItemScreen.SetItemMode(EUIItemMode.Useable);
		}
		else
		{
			uIBagBaseItemScreen.SetItemMode(EUIItemMode.Deposit);
		}
	}

	public void SetRole(Role _role)
	{
		role = _role;
		Refresh();
		itemList = SingletonTemplate<DataManager>.Instance.GetBagAllItem(role.roleAttr.rid, ItemStorge.BAG);
		// Unity's bool conversion is false for missing or destroyed objects, so the rebuild is
		// skipped until the control exists.
		if ((bool)m_Ctrl && (bool)m_Ctrl.reuseLayout)
		{
			m_Ctrl.reuseLayout.Rebuild();
		}
	}
}
