/*
 * Modal picker that lists items from a bag, lets the player highlight one and, on OK, hands its
 * index to a caller callback. OnLoadSuccessed binds the control and swaps in skin sprites. OnInit
 * then builds itemInfos from the bag according to the parameter, wires the buttons and sizes the
 * reuse layout. Cells call OnClickSelect, which stores the selection and shows either the item or
 * the equip detail panel on the right. OnClose recycles the picker's own sprite bundle.
 */
using Data;
using SprotoType;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class UISelectItemMsgBoxCtrl : UICtrlBase
{
	public Button             btnClose;
	public Button             btnOk;
	public ReuseLayout        reuseLayout;
	public UISameItemSelecterRightItemCtrl  rightItemCtrl;
	public UISameItemSelecterRightEquipCtrl rightEquipCtrl;
	public UIImgHuanPi        huanPi;
}

/// <summary>
/// Inputs for the picker: the type filter, an id whitelist used only in All mode, the callback that
/// receives the chosen item's index, and the rid passed to the bag lookup.
/// </summary>
public class UISelectItemMsgBoxScreenParameter : ScreenParameter
{
	public UISelectItemType  mode;
	public List<long>        itemIds;
	public UnityEngine.Events.UnityAction<int> cb;
	public long              rid;
	public UISelectItemMsgBoxScreenParameter(UISelectItemType _mode, List<long> _itemIds, UnityEngine.Events.UnityAction<int> cb = null, long _rid = 0)
	{
		mode    = _mode;
		itemIds = _itemIds;
		this.cb = cb;
		this.rid = _rid;
	}
}

public class UISelectItemMsgBoxScreen : ScreenBase
{
	UISelectItemMsgBoxCtrl             m_Ctrl;
	UISelectItemMsgBoxScreenParameter  m_Param;
	/// <summary>
	/// Bag contents keyed by long, as returned by DataManager.GetBagAllItem; itemInfos is the
	/// filtered list that the cells index into.
	/// </summary>
	Dictionary<long, ItemSet>  itemList;
	List<ItemInfo>                     itemInfos;
	/// <summary>
	/// Currently highlighted item; it stays null until a cell is clicked, which keeps the OK button
	/// inert.
	/// </summary>
	ItemInfo                           selectItemInfo;
	/// <summary>
	/// Detail panels are created on first use and then reused across selections.
	/// </summary>
	UISameItemSelecterRightItemScreen  selecterRightItemScreen;
	UISameItemSelecterRightEquipScreen selecterRightEquipScreen;
	public UISelectItemMsgBoxScreen(ScreenParameter parameter) : base("UISelectItemMsgBox", parameter) {}
	protected override void OnLoadSuccessed()
	{
		base.OnLoadSuccessed();
		m_Ctrl = ctrl as UISelectItemMsgBoxCtrl;

		OnHuanPi();
	}

	/// <summary>
	/// Each huanPi slot receives a sprite loaded by name from an asset bundle, so the slot numbers
	/// here are tied to the order of images in the control.
	/// </summary>
	private void OnHuanPi()
	{
		/* 图片换皮 */
		m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
		m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
		m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
		m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"), "img_shuru_kuang");
		m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"), "img_touxiang_dikuang2");
		m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"), "renwutu");
		m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"), "renwutu3");
		m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"), "img_beibao-wuping");
		m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"), "img_sy_tips_canchoose");
		m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"), "img_hecheng_zhuangshi");
		m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"), "img_hecheng_zhuangshi2");
		m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"), "img_hecheng_zhuangshi");
		m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"), "img_hecheng_zhuangshi2");
		m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"), "img_jineng-kuang");
		m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
	}

	protected override void OnInit()
	{
		base.OnInit();
		m_Param = param as UISelectItemMsgBoxScreenParameter;
		if(m_Param != null)
		{
			itemList       = SingletonTemplate<DataManager>.Instance.GetBagAllItem(m_Param.rid);
			itemInfos      = new List<ItemInfo>();
			// There are three ways to fill the list: any mode other than All keeps items whose
			// GetItemType matches it; All with a non-empty itemIds keeps only whitelisted ids; All
			// with no ids keeps everything. For example, mode Equip keeps a RING item but drops a
			// DRUG item, which GetItemType maps to Other.
			if(m_Param.mode != UISelectItemType.All)
			{
				foreach(var item in itemList)
				{
					var itemDef = Common.m_Configs.GetItemByID(item.Value.itemId);
					if(GetItemType(itemDef) == m_Param.mode)
					{
						itemInfos.Add(item.Value.itemInfo);
					}
				}
			}
			else if(m_Param.itemIds != null && m_Param.itemIds.Count > 0)
			{
				foreach(var item in itemList)
				{
					if(IsOk(item.Value.itemId))
					{
						itemInfos.Add(item.Value.itemInfo);
					}
				}
			}
			else
			{
				foreach(var item in itemList)
				{
					itemInfos.Add(item.Value.itemInfo);
				}
			}
		}
		else
		{
			// Without a picker parameter, the whole bag is fetched without a rid and listed
			// unfiltered.
			itemList       = SingletonTemplate<DataManager>.Instance.GetBagAllItem();
			itemInfos      = new List<ItemInfo>();
			foreach(var item in itemList)
			{
				itemInfos.Add(item.Value.itemInfo);
			}
		}
		// InitEvent and InitScreen run after itemInfos is built, because InitScreen sets the cell
		// count from it.
		InitEvent();
		InitScreen();
	}
	void InitEvent()
	{
		RegisterScreenClose(m_Ctrl.btnClose);
		// OK does nothing until a cell has been chosen; after that, the callback, if one was
		// given, gets the item's itemIndex cast to int, and the picker closes.
		m_Ctrl.btnOk.onClick.AddListener(()=>
		{
			if(selectItemInfo != null)
			{
				m_Param.cb?.Invoke((int)selectItemInfo.itemIndex);
				CloseSelf();
			}
		});
    }
	void InitScreen()
	{
		// Both detail panels start hidden and appear only after the first selection.
		GameObjectEx.SetActiveEx(m_Ctrl.rightItemCtrl, false);
		GameObjectEx.SetActiveEx(m_Ctrl.rightEquipCtrl, false);
		// The layout creates UISelectItemMsgBoxItemScreen cells and asks OnUpdateItem to fill each
		// one by its position in itemInfos.
		m_Ctrl.reuseLayout.cellScreenBase          = typeof(UISelectItemMsgBoxItemScreen);
		m_Ctrl.reuseLayout.onUpdateCell            += OnUpdateItem;
		m_Ctrl.reuseLayout.cellCount               = itemInfos.Count;
	}
	/// <summary>
	/// Called by a cell when clicked; a null item falls back to the Item panel, and otherwise the
	/// panel follows GetItemType.
	/// </summary>
	public void OnClickSelect(ItemInfo itemInfo)
	{
		selectItemInfo = itemInfo;
		UISelectItemType mode = UISelectItemType.Item;
		if(selectItemInfo != null)
		{
			var itemDef = Common.m_Configs.GetItemByID(selectItemInfo.itemId);
			mode = GetItemType(itemDef);
		}
		InitRightScreen(mode);
	}
	void InitRightScreen(UISelectItemType _mode)
	{
		// Item and Other both use the item panel; only Equip switches to the equip panel, and each
		// branch hides the other panel first.
		switch(_mode)
		{
			case UISelectItemType.Item:
				GameObjectEx.SetActiveEx(m_Ctrl.rightEquipCtrl, false);
				GameObjectEx.SetActiveEx(m_Ctrl.rightItemCtrl, true);
				if(selecterRightItemScreen == null)
				{
					selecterRightItemScreen = CreateSubScreen<UISameItemSelecterRightItemScreen>(m_Ctrl.rightItemCtrl);
				}
				selecterRightItemScreen.InitScreen(selectItemInfo);
				break;
			case UISelectItemType.Equip:
				GameObjectEx.SetActiveEx(m_Ctrl.rightItemCtrl, false);
				GameObjectEx.SetActiveEx(m_Ctrl.rightEquipCtrl, true);
				if(selecterRightEquipScreen == null)
				{
					selecterRightEquipScreen = CreateSubScreen<UISameItemSelecterRightEquipScreen>(m_Ctrl.rightEquipCtrl);
				}
				selecterRightEquipScreen.InitScreen(selectItemInfo);
				break;
			case UISelectItemType.Other:
				GameObjectEx.SetActiveEx(m_Ctrl.rightEquipCtrl, false);
				GameObjectEx.SetActiveEx(m_Ctrl.rightItemCtrl, true);
				if(selecterRightItemScreen == null)
				{
					selecterRightItemScreen = CreateSubScreen<UISameItemSelecterRightItemScreen>(m_Ctrl.rightItemCtrl);
				}
				selecterRightItemScreen.InitScreen(selectItemInfo);
				break;
		}
	}

	/// <summary>
	/// Maps a configured item type to a picker category: the twenty listed types from FIST to GLOVE
	/// and the four PETZF types count as Equip, OTHER counts as Item, and every other listed or
	/// unlisted type ends up as Other.
	/// </summary>
	UISelectItemType GetItemType(ItemDefine itemDefine)
	{
		UISelectItemType mode = UISelectItemType.Other;
		switch((ItemType)itemDefine.type)
		{
			case ItemType.FIST:
			case ItemType.AXE:
			case ItemType.CLUB:
			case ItemType.SPEAR:
			case ItemType.BOW:
			case ItemType.HELM:
			case ItemType.ARMOUR:
			case ItemType.BRACELET:
			case ItemType.INSTRU:
			case ItemType.NECKLACE:
			case ItemType.RING:
			case ItemType.EARRING:
			case ItemType.AMULET:
			case ItemType.BOOMERANG:
			case ItemType.BREAKTHROW:
			case ItemType.STONETHROW:
			case ItemType.BELT:
			case ItemType.SHIELD:
			case ItemType.SHOES:
			case ItemType.GLOVE:
				mode = UISelectItemType.Equip;
				break;
			case ItemType.OTHER:
				mode = UISelectItemType.Item;
				break;
			case ItemType.BAGGAGE:
			case ItemType.RECHARGEDIS:
			case ItemType.EQUIP:
				mode = UISelectItemType.Other;
				break;
			case ItemType.DRUG:
			case ItemType.GEM:
				mode = UISelectItemType.Other;
				break;
			case ItemType.MATER:
				mode = UISelectItemType.Other;
				break;
			case ItemType.PET_HEAD:
			case ItemType.PET_TOOTH:
			case ItemType.PET_GLOVE:
			case ItemType.PET_ARMOUR:
			case ItemType.PET_BACK:
			case ItemType.PET_WING:
			case ItemType.PET_SHOES:
			case ItemType.PETEQUIP:
				mode = UISelectItemType.Other;
				break;
			case ItemType.TASK:
				mode = UISelectItemType.Other;
				break;
			case ItemType.PETZFDI:
			case ItemType.PETZFSHUI:
			case ItemType.PETZFHUO:
			case ItemType.PETZFFENG:
				mode = UISelectItemType.Equip;
				break;
		}
		return mode;
	}

	/// <summary>
	/// index is the cell's position in the layout, which lines up with itemInfos because cellCount
	/// was set from its Count.
	/// </summary>
	void OnUpdateItem(SubScreenBase subScreenBase, int index)
	{
		(subScreenBase as UISelectItemMsgBoxItemScreen).UpdateScreen(itemInfos[index]);
	}
	/// <summary>
	/// Linear scan of the whitelist; duplicate ids are harmless, and an id absent from it is
	/// excluded.
	/// </summary>
	bool IsOk(long _itemId)
	{
		foreach(var id in m_Param.itemIds)
		{
			if(id == _itemId)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Only the picker's own bundle is recycled here; the public bundles also used by OnHuanPi are
	/// not touched.
	/// </summary>
	protected override void OnClose()
	{
		base.OnClose();

		/* 换皮图片回收 */
		SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"));
	}
}
