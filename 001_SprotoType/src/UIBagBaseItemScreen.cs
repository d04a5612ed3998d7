/*
 * Drives one slot cell in the bag or depot grid. The owning list calls UpdateItem each time it
 * reuses the cell, and that call binds the item data and rebuilds the child item view. A click
 * runs through OnClickBtn, which reads UIBagBoxScreen's static isEditor and isDel flags to choose
 * between a swap step, delete marking and normal item use. In TakeOut and Deposit modes a 0.3 s
 * timer tells a single click from a double click. A click on a locked slot then offers to buy the
 * next unlock tier.
 */
using Data;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UIBagBaseItemScreen : SubScreenBase
{
	private UIBagBaseItemCtrl m_Ctrl;

	private ScrollCellParameter m_Param;

	/// <summary>
	/// Highlight state kept across reuses: UpdateItem reapplies it rather than clearing it, so the
	/// owner calls SetSelect afterwards to set the real value.
	/// </summary>
	private bool isSelect;

	/// <summary>
	/// One-based slot position given by the owner, sent with swap broadcasts.
	/// </summary>
	private int itemPos;

	private long itemId;

	/// <summary>
	/// Delete mark toggled in delete mode and read by GetDel; UpdateItem resets it to false.
	/// </summary>
	private bool isSelectDel;

	public long itemIndex;

	private bool isLock;

	private ItemInfo itemInfo;

	private Role role;

	private bool isBag;

	/// <summary>
	/// Is 1 while a first click in TakeOut or Deposit mode waits for a possible second click,
	/// otherwise 0.
	/// </summary>
	private int clickCount;

	private EUIItemMode itemMode;

	/// <summary>
	/// Pending single-click timer; stopped by a second click or by OnDestroy.
	/// </summary>
	private Scheduler scheduler;

	/// <summary>
	/// Null while the slot is empty (itemId &lt;= 0), which skips the item-use branch of
	/// OnClickBtn.
	/// </summary>
	private UICommonItemScreen commonItemScreen;

	public UIBagBaseItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
		: base(_ctrl, parameter)
	{
	}

	protected override void OnInit()
	{
		base.OnInit();
		m_Ctrl = ctrl as UIBagBaseItemCtrl;
		m_Param = param as ScrollCellParameter;
		m_Ctrl.itemCtrl.SetActiveEx(false);
		// Clearing first keeps a repeated init from stacking handlers, so one tap calls OnClickBtn
		// once.
		m_Ctrl.btn.onClick.RemoveAllListeners();
		m_Ctrl.btn.onClick.AddListener(OnClickBtn);
	}

	private void OnClickBtn()
	{
		// Clears the highlight on every other cell in the same layout; the cast assumes all of
		// them are bag item cells.
		foreach (SubScreenBase subScreen in m_Param.reuseLayout.subScreenList)
		{
			if (subScreen != this)
			{
				(subScreen as UIBagBaseItemScreen).SetSelect(false);
			}
		}
		if (UIBagBoxScreen.isEditor)
		{
			EventManager.OnItemSwap.BroadcastMessage(itemInfo, itemPos, isBag);
			// The highlight stays only while the receiving screen keeps a pending source slot;
			// once a swap completes, lastItemPos returns to -1 and the cell is not selected.
			if (isBag && itemId != -1 && UIBagBoxScreen.lastItemPos != -1)
			{
				SetSelect(true);
			}
			if (!isBag && itemId != -1 && UIBagRespotiScreen.lastItemPos != -1)
			{
				SetSelect(true);
			}
		}
		else
		{
			SetSelect(true);
		}
		if (UIBagBoxScreen.isDel)
		{
			// In delete mode an empty cell returns here and also skips the locked-slot purchase
			// below.
			if (itemInfo == null)
			{
				return;
			}
			// Only nonempty, unlocked items toggle their mark; a locked item shows a tip and keeps
			// its current mark.
			if (itemId != -1 && !itemInfo.itemLock)
			{
				isSelectDel = !isSelectDel;
			}
			if (itemInfo.itemLock)
			{
				UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70697L));
			}
			SetDel(isSelectDel);
		}
		if (!UIBagBoxScreen.isEditor && !UIBagBoxScreen.isDel && commonItemScreen != null)
		{
			// A first click starts a 0.3 s timer that runs the normal item click. A second click
			// inside that time cancels the timer and broadcasts the details action instead. Other
			// modes act at once.
			if (itemMode == EUIItemMode.TakeOut || itemMode == EUIItemMode.Deposit)
			{
				if (clickCount == 1)
				{
					clickCount = 0;
					if (scheduler != null)
					{
						scheduler.StopScheduler();
						scheduler = null;
					}
					if (itemMode == EUIItemMode.TakeOut)
					{
						// TakeOut and Deposit send different action codes, each with the item id,
						// its index and itemInfo.overlay cast to int.
						EventManager.OnClickItemDetailsFunc.BroadcastMessage(itemId, 1030L, itemIndex, (int)itemInfo.overlay);
					}
					else
					{
						EventManager.OnClickItemDetailsFunc.BroadcastMessage(itemId, 1029L, itemIndex, (int)itemInfo.overlay);
					}
				}
				else
				{
					if (scheduler != null)
					{
						scheduler.StopScheduler();
						scheduler = null;
					}
					clickCount++;
					// The delegate clears its own state, so a click after 0.3 s starts a fresh
					// single-click cycle.
					scheduler = Scheduler.DaleyScheduler(0.3f, delegate
					{
						if (scheduler != null)
						{
							scheduler.StopScheduler();
							scheduler = null;
						}
						if (commonItemScreen != null)
						{
							commonItemScreen.OnClickItem();
						}
						clickCount = 0;
					});
				}
			}
			else
			{
				commonItemScreen.OnClickItem();
			}
		}
		// The rest runs only for locked slots.
		if (!isLock)
		{
			return;
		}
		ConfigDefine define = Common.m_Configs.GetConfig();
		int unlockCount = 0;
		int needDenar = 0;
		int initItemPlace = define.initItemPlace;
		// bagNum is the current slot count; at or above maxItemPlace a tip is shown and nothing is
		// offered.
		int placesLeft = (int)role.roleAttr.bagNum;
		if (placesLeft >= define.maxItemPlace)
		{
			UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(4001L));
			return;
		}
		// The first tier whose running subtraction drops below initItemPlace is the next one to
		// buy. Example: initItemPlace 20, tiers of 5, bagNum 25 gives 25-5=20, then 20-5=15, so
		// the second tier is chosen. If no tier matches, unlockCount and needDenar stay 0.
		for (int i = 0; i < define.unlockBag.Count; i++)
		{
			placesLeft -= define.unlockBag[i].num;
			if (placesLeft < initItemPlace)
			{
				needDenar = define.unlockBag[i].price;
				unlockCount = define.unlockBag[i].num;
				break;
			}
		}
		string msg = string.Format(LanguageUtil.GetLanguageMsgByID(10000081L), unlockCount, needDenar);
		SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(msg, delegate(EResult result)
		{
			// The denar balance is read when the dialog callback runs, not when the dialog opens.
			if (role.roleAttr.denar >= needDenar)
			{
				ClientSendProtocolMsg.SendItemUnlockBag(role.roleAttr.rid);
			}
			else
			{
				UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678L));
			}
		}));
	}

	/// <summary>
	/// Called on every reuse of the cell. It clears the delete mark and rebuilds the item view. _isBag
	/// is true for bag cells.
	/// </summary>
	public void UpdateItem(long _itemId, int _itemPos, long _itemIndex, bool _isLock, ItemInfo _itemInfo, Role _role, bool _isBag = false)
	{
		isBag = _isBag;
		itemPos = _itemPos;
		itemId = _itemId;
		itemIndex = _itemIndex;
		isLock = _isLock;
		itemInfo = _itemInfo;
		role = _role;
		// Keeps the earlier highlight; the owner overrides it right after this call.
		SetSelect(isSelect);
		SetDel(false);
		SetLock(isLock);
		isSelectDel = false;
		m_Ctrl.txtQiangHua.SetActiveEx(false);
		if (m_Ctrl.imgBang != null)
		{
			m_Ctrl.imgBang.SetActiveEx(false);
		}
		if (itemId > 0)
		{
			m_Ctrl.itemCtrl.SetActiveEx(true);
			// A new item view is built on each update of a nonempty slot, so the item mode is lost
			// and must be set again through SetItemMode, as the owner does.
			commonItemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl, new UICommonItemScreenParameter(role));
			commonItemScreen.UpdateItemByInfo(itemInfo, itemIndex);
			UITool.SetImageSize(commonItemScreen.m_Ctrl.imgIcon, EImageSizeType.MatchWidthAdaptive, new Vector2(68f, 68f));
			if (itemInfo.itemUpLevel > 0)
			{
				m_Ctrl.txtQiangHua.text = "+" + itemInfo.itemUpLevel;
				m_Ctrl.txtQiangHua.SetActiveEx(true);
			}
			if (m_Ctrl.imgBang != null)
			{
				m_Ctrl.imgBang.SetActiveEx(itemInfo.bind == 1);
			}
		}
		else
		{
			commonItemScreen = null;
			m_Ctrl.itemCtrl.SetActiveEx(false);
		}
		// Names the cell's object after the item id, so an empty slot is named "-1".
		m_Ctrl.name = itemId.ToString();
		// Stored value 1 means names are shown; any other value hides them.
		bool isShow = LocalStore.GetIntValue(LocalName.BagShowName) == 1;
		SetName(isShow);
	}

	public void SetItemMode(EUIItemMode _itemMode)
	{
		itemMode = _itemMode;
		if (commonItemScreen != null)
		{
			commonItemScreen.SetItemMode(itemMode);
		}
	}

	public void SetLock(bool isLock)
	{
		// Only reapplies the current highlight, then toggles the lock image.
		SetSelect(isSelect);
		m_Ctrl.imgLock.SetActiveEx(isLock);
	}

	public void SetSelect(bool _isSelect)
	{
		isSelect = _isSelect;
		m_Ctrl.imgSelect.SetActiveEx(isSelect);
	}

	public void SetName(bool isShow)
	{
		m_Ctrl.itemCtrl.showName = isShow;
		m_Ctrl.itemCtrl.txtName.SetActiveEx(isShow);
	}

	public void SetDel(bool isDel)
	{
		m_Ctrl.imgDel.SetActiveEx(isDel);
	}

	public bool GetDel()
	{
		return isSelectDel;
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		// Stops a pending single-click timer so it cannot run after the cell is gone.
		if (scheduler != null)
		{
			scheduler.StopScheduler();
			scheduler = null;
		}
	}
}
