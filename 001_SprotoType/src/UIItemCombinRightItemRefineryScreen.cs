/*
 * Runs the right side of the refinery panel. When a recipe is picked in Refining mode, it loads
 * the recipe, rebuilds three slot subscreens (two item slots and a luck stone slot), lists the
 * currency costs and shows the controls. Slots report changes through OnClickRefineryItem, which
 * recomputes the displayed success rate from the recipe's per-group rate plus the luck stone
 * bonus, capped at 100. The synthesis button checks that both item slots are filled and the
 * currencies suffice before sending the make request. The server's response opens the result
 * effect and resets the slots.
 */
using Data;
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIItemCombinRightItemRefineryScreen : SubScreenBase
{
	private UIItemCombinRightItemRefineryCtrl m_Ctrl;

	/// <summary>
	/// Current recipe, set by OnItemRefinerySelect. The make request, the rate and the slot setup
	/// all read it.
	/// </summary>
	private Data.NewItemMakeDefine newItemMakeDefine;

	/// <summary>
	/// Slot 1 takes an item whose ID is in aList.
	/// </summary>
	private UIItemCombinRightItemRefineryItemScreen itemRefineryItemScreen1;

	/// <summary>
	/// Slot 2 takes an item from aList, bList and cList combined. Its group decides the success
	/// rate.
	/// </summary>
	private UIItemCombinRightItemRefineryItemScreen itemRefineryItemScreen2;

	/// <summary>
	/// Slot 3 holds the luck stone count.
	/// </summary>
	private UIItemCombinRightItemRefineryItemScreen itemRefineryItemScreen3;

	public UIItemCombinRightItemRefineryScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
	{
	}

	/// <summary>
	/// The panel starts hidden with a 0% rate shown.
	/// </summary>
	protected override void OnInit()
	{
		base.OnInit();
		this.m_Ctrl = (this.ctrl as UIItemCombinRightItemRefineryCtrl);
		this.m_Ctrl.SetActiveEx(false);
		this.m_Ctrl.success.text = "0%";
		this.InitEvent();
	}

	private void InitEvent()
	{
		// The recipe-selection, make-response and slot-change events are global. OnDestroy
		// unregisters all three.
		EventManager.OnItemCombinSelect.AddEventListener(new Action<long, EUIItemCombinMode>(this.OnItemRefinerySelect));
		EventManager.RegSprotoEvent(new Action<SprotoType.Other_NewItemMake.response>(this.NewItemMake));
		EventManager.OnClickRefineryItem.AddEventListener(new Action(this.OnSelectItemInfo));
		// Each button's listeners are cleared before adding, so a second InitEvent does not stack
		// handlers.
		this.m_Ctrl.btnManual.onClick.RemoveAllListeners();
		this.m_Ctrl.btnManual.onClick.AddListener(delegate
		{
			SingletonMono<GameUIManager>.Instance.OpenUI<UIRefineryManualScreen>(new UIRefineryManualScreenParameter(this.newItemMakeDefine), true);
		});
		this.m_Ctrl.btnPutIn.onClick.RemoveAllListeners();
		this.m_Ctrl.btnPutIn.onClick.AddListener(delegate
		{
			this.OnPutIn();
		});
		this.m_Ctrl.btnSynthesis.onClick.RemoveAllListeners();
		this.m_Ctrl.btnSynthesis.onClick.AddListener(delegate
		{
			// Only slots 1 and 2 must be filled. Slot 3 contributes luckNum, which may be 0.
			if (this.itemRefineryItemScreen1 != null && this.itemRefineryItemScreen1.itemInfo != null && this.itemRefineryItemScreen2 != null && this.itemRefineryItemScreen2.itemInfo != null)
			{
				if (this.IsCurrencyOk())
				{
					// Sends the recipe ID, both items' bag indices and the luck stone count.
					ClientSendProtocolMsg.SendNewItemMake(this.newItemMakeDefine.ID, this.itemRefineryItemScreen1.itemInfo.itemIndex, this.itemRefineryItemScreen2.itemInfo.itemIndex, this.itemRefineryItemScreen3.luckNum);
				}
				else
				{
					UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678L), true);
				}
			}
			else
			{
				UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70679L), true);
			}
		});
	}

	/// <summary>
	/// Returns false as soon as any needInfo entry costs more than the role holds in the matching
	/// currency. Entries with any other currency type are not checked. Example: a gold cost of 500
	/// against 300 gold returns false.
	/// </summary>
	private bool IsCurrencyOk()
	{
		List<Data.NewItemMakerequireInfo> needInfo = this.newItemMakeDefine.needInfo;
		Role instance = Singleton<Role>.Instance;
		foreach (Data.NewItemMakerequireInfo item in needInfo)
		{
			switch (item.currencyType)
			{
			case NewItemMaketranscurrencyEnum.denar:
				if (item.currencyValue > instance.roleAttr.denar)
				{
					return false;
				}
				break;
			case NewItemMaketranscurrencyEnum.gold:
				if (item.currencyValue > instance.roleAttr.gold)
				{
					return false;
				}
				break;
			case NewItemMaketranscurrencyEnum.stone:
				if (item.currencyValue > instance.roleAttr.stone)
				{
					return false;
				}
				break;
			case NewItemMaketranscurrencyEnum.lockdenar:
				if (item.currencyValue > instance.roleAttr.lockDenar)
				{
					return false;
				}
				break;
			}
		}
		return true;
	}

	/// <summary>
	/// Only Refining mode is handled; other modes leave the panel unchanged.
	/// </summary>
	private void OnItemRefinerySelect(long id, EUIItemCombinMode mode)
	{
		switch (mode)
		{
		case EUIItemCombinMode.Refining:
			this.newItemMakeDefine = Common.m_Configs.GetNewItemMakeByID((int)id, null);
			// The slots are rebuilt first, which drops any selections made under the previous
			// recipe.
			this.UpdateRightPanel();
			// Old cost labels are removed before one clone of the Currency template is made for
			// each needInfo entry.
			this.m_Ctrl.Layout.DelChildren();
			foreach (Data.NewItemMakerequireInfo current in this.newItemMakeDefine.needInfo)
			{
				TextMeshProUGUI textMeshProUGUI = UnityEngine.Object.Instantiate<TextMeshProUGUI>(this.m_Ctrl.Currency, this.m_Ctrl.Layout);
				textMeshProUGUI.text = StringUtil.CurrecyToString((int)current.currencyType, current.currencyValue.ToString(), 35);
				textMeshProUGUI.SetActiveEx(true);
			}
			// The rate is reset because the slots are empty again.
			this.m_Ctrl.success.text = "0%";
			this.m_Ctrl.obj.SetActive(true);
			this.m_Ctrl.btnManual.SetActiveEx(true);
			this.m_Ctrl.btnPutIn.SetActiveEx(true);
			this.m_Ctrl.btnSynthesis.SetActiveEx(true);
			break;
		}
	}

	/// <summary>
	/// Creates each slot subscreen on first use and feeds it the current recipe; otherwise it
	/// resets the slot with Destroy then Init before feeding it. Destroy clears the slot's
	/// selection, count and listeners, and Init adds the listeners again, so afterwards every slot
	/// is empty.
	/// </summary>
	private void UpdateRightPanel()
	{
		if (this.itemRefineryItemScreen1 == null)
		{
			this.itemRefineryItemScreen1 = this.ctrl.parentScreen.CreateSubScreen<UIItemCombinRightItemRefineryItemScreen>(this.m_Ctrl.itemCtrl1, null);
			this.itemRefineryItemScreen1.Init();
			this.itemRefineryItemScreen1.Updata(this.newItemMakeDefine.aList, 1, this.newItemMakeDefine);
		}
		else
		{
			this.itemRefineryItemScreen1.Destroy();
			this.itemRefineryItemScreen1.Init();
			this.itemRefineryItemScreen1.Updata(this.newItemMakeDefine.aList, 1, this.newItemMakeDefine);
		}
		if (this.itemRefineryItemScreen2 == null)
		{
			this.itemRefineryItemScreen2 = this.ctrl.parentScreen.CreateSubScreen<UIItemCombinRightItemRefineryItemScreen>(this.m_Ctrl.itemCtrl2, null);
			this.itemRefineryItemScreen2.Init();
			// Slot 2 accepts IDs from all three groups, concatenated in a, b, c order, with null
			// or empty groups skipped. Example: aList {1,2}, bList {3} and an empty cList give
			// {1,2,3}.
			List<long> list = new List<long>();
			if (this.newItemMakeDefine.aList != null && this.newItemMakeDefine.aList.Count > 0)
			{
				foreach (long current in this.newItemMakeDefine.aList)
				{
					list.Add(current);
				}
			}
			if (this.newItemMakeDefine.bList != null && this.newItemMakeDefine.bList.Count > 0)
			{
				foreach (long current in this.newItemMakeDefine.bList)
				{
					list.Add(current);
				}
			}
			if (this.newItemMakeDefine.cList != null && this.newItemMakeDefine.cList.Count > 0)
			{
				foreach (long current in this.newItemMakeDefine.cList)
				{
					list.Add(current);
				}
			}
			this.itemRefineryItemScreen2.Updata(list, 2, this.newItemMakeDefine);
		}
		else
		{
			this.itemRefineryItemScreen2.Destroy();
			this.itemRefineryItemScreen2.Init();
			List<long> list = new List<long>();
			if (this.newItemMakeDefine.aList != null && this.newItemMakeDefine.aList.Count > 0)
			{
				foreach (long current in this.newItemMakeDefine.aList)
				{
					list.Add(current);
				}
			}
			if (this.newItemMakeDefine.bList != null && this.newItemMakeDefine.bList.Count > 0)
			{
				foreach (long current in this.newItemMakeDefine.bList)
				{
					list.Add(current);
				}
			}
			if (this.newItemMakeDefine.cList != null && this.newItemMakeDefine.cList.Count > 0)
			{
				foreach (long current in this.newItemMakeDefine.cList)
				{
					list.Add(current);
				}
			}
			this.itemRefineryItemScreen2.Updata(list, 2, this.newItemMakeDefine);
		}
		if (this.itemRefineryItemScreen3 == null)
		{
			this.itemRefineryItemScreen3 = this.ctrl.parentScreen.CreateSubScreen<UIItemCombinRightItemRefineryItemScreen>(this.m_Ctrl.itemCtrl3, null);
			this.itemRefineryItemScreen3.Init();
			// Slot 3 receives the luck stone requirement instead of an ID list, so its recipe
			// stays unset.
			this.itemRefineryItemScreen3.Updata(this.newItemMakeDefine.luckStone, 3);
		}
		else
		{
			this.itemRefineryItemScreen3.Destroy();
			this.itemRefineryItemScreen3.Init();
			this.itemRefineryItemScreen3.Updata(this.newItemMakeDefine.luckStone, 3);
		}
	}

	/// <summary>
	/// Puts the panel in its idle state. Each slot is created if needed, or destroyed if it exists,
	/// and then set to the locked look through Initialize, after which the controls are hidden.
	/// </summary>
	public void Iinitialize()
	{
		if (this.itemRefineryItemScreen1 == null)
		{
			this.itemRefineryItemScreen1 = this.ctrl.parentScreen.CreateSubScreen<UIItemCombinRightItemRefineryItemScreen>(this.m_Ctrl.itemCtrl1, null);
			this.itemRefineryItemScreen1.Initialize();
		}
		else
		{
			this.itemRefineryItemScreen1.Destroy();
			this.itemRefineryItemScreen1.Initialize();
		}
		if (this.itemRefineryItemScreen2 == null)
		{
			this.itemRefineryItemScreen2 = this.ctrl.parentScreen.CreateSubScreen<UIItemCombinRightItemRefineryItemScreen>(this.m_Ctrl.itemCtrl2, null);
			this.itemRefineryItemScreen2.Initialize();
		}
		else
		{
			this.itemRefineryItemScreen2.Destroy();
			this.itemRefineryItemScreen2.Initialize();
		}
		if (this.itemRefineryItemScreen3 == null)
		{
			this.itemRefineryItemScreen3 = this.ctrl.parentScreen.CreateSubScreen<UIItemCombinRightItemRefineryItemScreen>(this.m_Ctrl.itemCtrl3, null);
			this.itemRefineryItemScreen3.Initialize();
		}
		else
		{
			this.itemRefineryItemScreen3.Destroy();
			this.itemRefineryItemScreen3.Initialize();
		}
		this.m_Ctrl.obj.SetActive(false);
		this.m_Ctrl.btnManual.SetActiveEx(false);
		this.m_Ctrl.btnPutIn.SetActiveEx(false);
		this.m_Ctrl.btnSynthesis.SetActiveEx(false);
	}

	/// <summary>
	/// Resets all slots, then auto-fills slot 1 and passes its pick to slot 2 so that slot 2
	/// chooses a different item. If slot 1 finds nothing, slot 2 receives null as the item to
	/// exclude.
	/// </summary>
	private void OnPutIn()
	{
		this.UpdateRightPanel();
		SprotoType.ItemInfo itemInfo = this.itemRefineryItemScreen1.OnPutIn(null);
		this.itemRefineryItemScreen2.OnPutIn(itemInfo);
	}

	/// <summary>
	/// Recomputes the success rate whenever a slot changes. With both item slots filled, the group
	/// that holds slot 2's item ID selects getRate[0], [1] or [2], and luckNum times
	/// luckStone.addRate is added, capped at 100. Example: getRate[1] of 40 with 3 stones and an
	/// addRate of 10 gives 70%; 8 stones would give 120, shown as 100%.
	/// </summary>
	private void OnSelectItemInfo()
	{
		if (this.itemRefineryItemScreen1 != null && this.itemRefineryItemScreen1.itemInfo != null && this.itemRefineryItemScreen2 != null && this.itemRefineryItemScreen2.itemInfo != null)
		{
			// The three group checks are independent, so an ID present in several groups gets the
			// text from the last matching group.
			if (this.newItemMakeDefine.aList.Contains(this.itemRefineryItemScreen2.itemInfo.itemId))
			{
				long successRate = this.newItemMakeDefine.getRate[0] + this.itemRefineryItemScreen3.luckNum * this.newItemMakeDefine.luckStone.addRate;
				if (successRate > 100L)
				{
					successRate = 100L;
				}
				this.m_Ctrl.success.text = successRate.ToString() + "%";
			}
			if (this.newItemMakeDefine.bList.Contains(this.itemRefineryItemScreen2.itemInfo.itemId))
			{
				long successRate = this.newItemMakeDefine.getRate[1] + this.itemRefineryItemScreen3.luckNum * this.newItemMakeDefine.luckStone.addRate;
				if (successRate > 100L)
				{
					successRate = 100L;
				}
				this.m_Ctrl.success.text = successRate.ToString() + "%";
			}
			if (this.newItemMakeDefine.cList.Contains(this.itemRefineryItemScreen2.itemInfo.itemId))
			{
				long successRate = this.newItemMakeDefine.getRate[2] + this.itemRefineryItemScreen3.luckNum * this.newItemMakeDefine.luckStone.addRate;
				if (successRate > 100L)
				{
					successRate = 100L;
				}
				this.m_Ctrl.success.text = successRate.ToString() + "%";
			}
		}
		else
		{
			// If either item slot is empty, 0% is shown regardless of luck stones.
			this.m_Ctrl.success.text = "0%";
		}
	}

	/// <summary>
	/// Handles the server's make response. When isOK is false it shows an error tip and keeps the
	/// slots. Otherwise it opens the effect screen with the recipe ID on success or -1 on failure,
	/// and then resets the slots to empty.
	/// </summary>
	private void NewItemMake(SprotoType.Other_NewItemMake.response response)
	{
		if (response.isOK)
		{
			if (response.success)
			{
				SingletonMono<GameUIManager>.Instance.OpenUI<UIItemCombinEffectScreen>(new UIItemCombinEffectScreenParameter(true, this.newItemMakeDefine.ID), true);
			}
			else
			{
				SingletonMono<GameUIManager>.Instance.OpenUI<UIItemCombinEffectScreen>(new UIItemCombinEffectScreenParameter(false, -1), true);
			}
			this.UpdateRightPanel();
		}
		else
		{
			UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70680L), true);
		}
	}

	/// <summary>
	/// Unregisters the three global events and clears the listeners of all three buttons.
	/// </summary>
	protected override void OnDestroy()
	{
		base.OnDestroy();
		EventManager.OnItemCombinSelect.RemoveListener(new Action<long, EUIItemCombinMode>(this.OnItemRefinerySelect));
		EventManager.UnRegSprotoEvent(new Action<SprotoType.Other_NewItemMake.response>(this.NewItemMake));
		EventManager.OnClickRefineryItem.RemoveListener(new Action(this.OnSelectItemInfo));
		this.m_Ctrl.btnManual.onClick.RemoveAllListeners();
		this.m_Ctrl.btnPutIn.onClick.RemoveAllListeners();
		this.m_Ctrl.btnSynthesis.onClick.RemoveAllListeners();
	}
}
