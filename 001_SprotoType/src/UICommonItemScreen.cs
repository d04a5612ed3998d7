/*
 * Fills one item cell (icon, count text, name text) from several sources and opens a details popup
 * when the cell is clicked. Each reward or info overload reduces its input to one of two routes. A
 * config item definition goes through UpdateItemByItemDefine, and a currency kind goes through
 * UpdateItemByType. Both routes end by writing to the controls on m_Ctrl. The item route also
 * records itemId, itemNum, itemIndex and itemType, which OnClickItem later reads to decide what
 * the details screen receives.
 */
using System;
using SprotoType;
using UnityEngine;
using UnityEngine.Events;

public class UICommonItemScreen : SubScreenBase
{
	/// <summary>
	/// Resolved from the base class's ctrl in the constructor with an as-cast; every display method
	/// writes through it, so a controller of another type leaves it null.
	/// </summary>
	public UICommonItemCtrl m_Ctrl;

	private UICommonItemScreenParameter m_Param;

	private EItemType itemType;

	private EUIItemMode itemMode;

	/// <summary>
	/// -1 when no bag slot is tied to the cell; replaced on every UpdateItemByItemDefine call with
	/// a non-null definition.
	/// </summary>
	private long itemIndex = -1L;

	private long itemId;

	/// <summary>
	/// Set only by the UpdateItemByInfo overloads; when present, OnClickItem passes it to the
	/// details screen together with the role's rid.
	/// </summary>
	private SprotoType.ItemInfo itemInfo;

	private int itemNum;

	private Role role;

	/// <summary>
	/// role comes from the parameter; without a parameter, or a parameter without a role, it falls
	/// back to the local Singleton&lt;Role&gt; instance.
	/// </summary>
	public UICommonItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter = null) : base(_ctrl, parameter)
	{
		m_Ctrl = ctrl as UICommonItemCtrl;
		m_Param = param as UICommonItemScreenParameter;
		if (m_Param != null)
		{
			role = m_Param.role;
		}
		if (role == null)
		{
			role = Singleton<Role>.Instance;
		}
		// Name, count and lock visibility come from flags on the controller and are applied once
		// here; later updates change the text but not these visibilities.
		m_Ctrl.txtName.SetActiveEx(m_Ctrl.showName);
		m_Ctrl.txtNum.SetActiveEx(m_Ctrl.showNum);
		m_Ctrl.imgLock.SetActiveEx(m_Ctrl.showLock);
	}

	public void SetItemType(EItemType _itemType)
	{
		itemType = _itemType;
	}

	/// <summary>
	/// A positive itemId means an item reward; anything else, including a zero id, is treated as
	/// currency.
	/// </summary>
	public void SetItemType(Data.rechargeReward taskReward)
	{
		if (taskReward.itemId > 0)
		{
			itemType = EItemType.Item;
		}
		else
		{
			itemType = EItemType.Currency;
		}
	}

	/// <summary>
	/// Unlike the recharge overload, a reward with no item id and no positive stone or gold leaves
	/// itemType as it was.
	/// </summary>
	public void SetItemType(Data.taskReward taskReward)
	{
		if (taskReward.itemId > 0)
		{
			itemType = EItemType.Item;
		}
		else if (taskReward.stone > 0 || taskReward.gold > 0)
		{
			itemType = EItemType.Currency;
		}
	}

	public void SetItemMode(EUIItemMode mode)
	{
		itemMode = mode;
	}

	/// <summary>
	/// The item id wins over currency; when neither itemId nor currencyType is positive, the cell
	/// is not touched.
	/// </summary>
	public void UpdateVIPItem(Data.viprequireInfo info)
	{
		if (info.itemId > 0)
		{
			UpdateItemById(info.itemId, info.itemNum);
		}
		else if ((int)info.currencyType > 0)
		{
			UpdateItemByType((Data.activityrequirecurrencyEnumA)info.currencyType, info.currencyValue);
		}
	}

	/// <summary>
	/// An item reward returns after drawing the item. Otherwise every positive currency field is
	/// drawn in turn onto the same controls. When several are positive, the last one in the order
	/// gold, stone, denar, active, lockDenar remains visible. For example, gold 100 and stone 5
	/// leave the stone icon and name, with 5 as the count.
	/// </summary>
	public void UpdateItemByReward(Data.taskexinfo taskReward)
	{
		if (taskReward.itemId > 0)
		{
			UpdateItemByItemDefine(Common.m_Configs.GetItemByID(taskReward.itemId), taskReward.itemNum);
			return;
		}
		if (taskReward.gold > 0)
		{
			UpdateItemByType(Data.activityrequirecurrencyEnumA.gold, taskReward.gold);
		}
		if (taskReward.stone > 0)
		{
			UpdateItemByType(Data.activityrequirecurrencyEnumA.stone, taskReward.stone);
		}
		if (taskReward.denar > 0)
		{
			UpdateItemByType(Data.activityrequirecurrencyEnumA.denar, taskReward.denar);
		}
		if (taskReward.active > 0)
		{
			UpdateItemByType(Data.activityrequirecurrencyEnumA.active, taskReward.active);
		}
		if (taskReward.lockDenar > 0)
		{
			UpdateItemByType(Data.activityrequirecurrencyEnumA.lockdenar, taskReward.lockDenar);
		}
	}

	public void UpdateItemByReward(Data.familyBattleReward reward)
	{
		if (reward.itemId > 0)
		{
			UpdateItemByItemDefine(Common.m_Configs.GetItemByID(reward.itemId), reward.itemNum);
		}
	}

	/// <summary>
	/// Currency rewards bypass UpdateItemByType: the sprite comes from UITool.GetCurrencyImage, the
	/// value is cast to int, and the name is set to an empty string.
	/// </summary>
	public void UpdateItemByReward(Data.rechargeReward taskReward)
	{
		if (taskReward.itemId > 0)
		{
			UpdateItemByItemDefine(Common.m_Configs.GetItemByID(taskReward.itemId), taskReward.itemNum);
		}
		else
		{
			UpdateItem(UITool.GetCurrencyImage(taskReward.currencyType), (int)taskReward.currencyValue, "");
		}
	}

	public void UpdateItemById(long id, int num = 0, long index = -1L)
	{
		UpdateItemByItemDefine(Common.m_Configs.GetItemByID(id), num, index);
	}

	/// <summary>
	/// Writes _itemIndex into the stored info object before drawing and uses its overlay as the
	/// count; a null info leaves the cell unchanged.
	/// </summary>
	public void UpdateItemByInfo(SprotoType.ItemInfo _itemInfo, long _itemIndex)
	{
		if (_itemInfo != null)
		{
			itemInfo = _itemInfo;
			itemInfo.itemIndex = _itemIndex;
			UpdateItemByItemDefine(Common.m_Configs.GetItemByID(itemInfo.itemId), (int)itemInfo.overlay, _itemIndex);
		}
	}

	/// <summary>
	/// Same as the overload above, but the caller supplies the count instead of the info's overlay.
	/// </summary>
	public void UpdateItemByInfo(SprotoType.ItemInfo _itemInfo, long num, long _itemIndex)
	{
		if (_itemInfo != null)
		{
			itemInfo = _itemInfo;
			itemInfo.itemIndex = _itemIndex;
			UpdateItemByItemDefine(Common.m_Configs.GetItemByID(itemInfo.itemId), (int)num, _itemIndex);
		}
	}

	/// <summary>
	/// Picks the icon from the public atlas and a localized name for each currency. For none, or
	/// any value not listed, both stay as they were, but the count is still rewritten. The count
	/// goes through StringUtil.NumberIndentation rather than plain ToString, and itemId and
	/// itemType are left untouched.
	/// </summary>
	public void UpdateItemByType(Data.activityrequirecurrencyEnumA currencyType, int num = 0)
	{
		switch (currencyType)
		{
		case Data.activityrequirecurrencyEnumA.stone:
			m_Ctrl.imgIcon.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "stone");
			m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(70240L);
			break;
		case Data.activityrequirecurrencyEnumA.gold:
			m_Ctrl.imgIcon.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "gold");
			m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(70238L);
			break;
		case Data.activityrequirecurrencyEnumA.denar:
			m_Ctrl.imgIcon.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "denar");
			m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(70237L);
			break;
		case Data.activityrequirecurrencyEnumA.lockdenar:
			m_Ctrl.imgIcon.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "lockDenar");
			m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(70239L);
			break;
		case Data.activityrequirecurrencyEnumA.active:
			m_Ctrl.imgIcon.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "active");
			m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(70410L);
			break;
		case Data.activityrequirecurrencyEnumA.none:
			break;
		}
		m_Ctrl.txtNum.text = StringUtil.NumberIndentation(num);
	}

	/// <summary>
	/// Maps the config type code to the UI category; codes not listed fall back to Other, the same
	/// result as the explicit Other group.
	/// </summary>
	public EItemType GetItemType(Data.ItemDefine itemDefine)
	{
		EItemType result = EItemType.Other;
		switch ((ItemType)itemDefine.type)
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
		case ItemType.BELT:
		case ItemType.SHIELD:
		case ItemType.SHOES:
		case ItemType.GLOVE:
		case ItemType.STONETHROW:
			result = EItemType.Equip;
			break;
		case ItemType.OTHER:
		case ItemType.GEM:
			result = EItemType.Item;
			break;
		case ItemType.BOOMERANG:
		case ItemType.BREAKTHROW:
		case ItemType.BAGGAGE:
		case ItemType.RECHARGEDIS:
		case ItemType.EQUIP:
			result = EItemType.Other;
			break;
		case ItemType.DRUG:
			result = EItemType.Cook;
			break;
		case ItemType.MATER:
			result = EItemType.Material;
			break;
		case ItemType.PET_GLOVE:
		case ItemType.PET_ARMOUR:
		case ItemType.PET_BACK:
		case ItemType.PET_WING:
		case ItemType.PET_HEAD:
		case ItemType.PET_TOOTH:
		case ItemType.PET_SHOES:
		case ItemType.PETEQUIP:
			result = EItemType.PetEquip;
			break;
		case ItemType.TASK:
			result = EItemType.Task;
			break;
		}
		return result;
	}

	/// <summary>
	/// A null definition changes nothing. itemType is assigned after drawing, from GetItemType of
	/// the same definition, so it overrides any earlier SetItemType call.
	/// </summary>
	public void UpdateItemByItemDefine(Data.ItemDefine itemDefine, int num = 0, long _itemIndex = -1L, bool size = true)
	{
		if (itemDefine != null)
		{
			itemIndex = _itemIndex;
			itemId = itemDefine.ID;
			itemNum = num;
			UpdateItem(UITool.GetItemSprite(itemDefine.imageId), num, SingletonTemplate<DataManager>.Instance.GetItemNameById(itemDefine.ID));
			itemType = GetItemType(itemDefine);
		}
	}

	/// <summary>
	/// The icon is hidden when sprite is null; the count is written with plain ToString, so 0 shows
	/// as "0".
	/// </summary>
	public void UpdateItem(Sprite sprite, int num = 0, string name = null)
	{
		m_Ctrl.imgIcon.SetActiveEx(sprite != null);
		m_Ctrl.imgIcon.sprite = sprite;
		m_Ctrl.txtNum.text = num.ToString();
		m_Ctrl.txtName.text = name;
	}

	protected override void OnInit()
	{
		base.OnInit();
		// Cleared first so repeated OnInit calls on a reused controller do not stack click
		// handlers.
		m_Ctrl.btnBg.onClick.RemoveAllListeners();
		m_Ctrl.btnBg.onClick.AddListener(OnClickItem);
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		m_Ctrl.btnBg.onClick.RemoveAllListeners();
		// Controllers flagged isJoinReuse keep their GameObject; all others are destroyed with the
		// screen.
		if (!m_Ctrl.isJoinReuse)
		{
			UnityEngine.Object.Destroy(m_Ctrl.gameObject);
		}
	}

	public void OnClickItem()
	{
		// Cells without a positive item id, such as currency cells, open nothing but still run the
		// confirm callback. With stored info, the details screen gets the full info and the role's
		// rid; otherwise it gets only the id and mode.
		if (itemId > 0)
		{
			SingletonTemplate<DataManager>.Instance.GetItemBig((int)itemId);
			if (itemInfo != null)
			{
				_ = itemInfo.overlay;
				UITool.OpenUIItemDetailsScreen(itemInfo.itemId, itemInfo, itemMode, role.roleAttr.rid);
			}
			else
			{
				UITool.OpenUIItemDetailsScreen(itemId, null, itemMode);
			}
		}
		if (m_Param != null)
		{
			m_Param.onConfirm?.Invoke();
		}
	}
}
