/*
 * Shows a collection book. ItemBook entries with isMain > 0 are sorted by ID and become foldable
 * groups, and each entry's itemList fills that group's sub-cells. A selection arrives through the
 * OnSelectBagItem broadcast and fills the detail panel with the name, description, icon, owned
 * count and the data, skills and info subpanels. The combine button opens the synthesis tips for
 * the selected item. Compose responses and item updates for the current role broadcast the
 * selection again, so the details refresh with new counts.
 */
using System;
using System.Collections.Generic;
using Data;
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIBagMapCtrl : UISubCtrlBase
{
	public FoldReuseLayout reuseLayout;

	public TextMeshProUGUI txtTitle;

	public TextMeshProUGUI txtDes;

	public TextMeshProUGUI txtNum;

	public Image imgIcon;

	public Button btnCombin;

	public GameObject detailsGo;

	public ItemRightInfoDataCtrl dataCtrl;

	public ItemRightInfoSkillsCtrl skillsCtrl;

	public ItemRightInfoInfoCtrl infoCtrl;

	public ScrollRect scrollRect;

	public GameObject arrows;
}
/// <summary>
/// Carries the role whose item counts the book shows.
/// </summary>
public class UIBagMapScreenParameter : ScreenParameter
{
	public Role role;

	public UIBagMapScreenParameter(Role _role)
	{
		role = _role;
	}
}
public class UIBagMapScreen : SubScreenBase
{
	private UIBagMapCtrl m_Ctrl;

	private UIBagMapScreenParameter m_Param;

	/// <summary>
	/// Built once in the constructor; its order sets both the group order and the sub-cell counts.
	/// </summary>
	private List<ItemBookDefine> itemBookList;

	private long itemId;

	/// <summary>
	/// Config item id of the selected book entry, passed to the synthesis screen; itemId holds the
	/// id that came with the broadcast.
	/// </summary>
	private long id;

	private ItemBookDefine itemBookDefine;

	private Role role;

	private List<ItemBookInfo> needItem;

	public UIBagMapScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
		: base(_ctrl, parameter)
	{
		// Keeps only main entries, then sorts them by ID.
		itemBookList = Common.m_Configs.ItemBook.FindAll((ItemBookDefine ele) => ele.isMain > 0);
		itemBookList.Sort((ItemBookDefine a, ItemBookDefine b) => a.ID.CompareTo(b.ID));
	}

	protected override void OnInit()
	{
		base.OnInit();
		m_Ctrl = ctrl as UIBagMapCtrl;
		m_Param = param as UIBagMapScreenParameter;
		role = m_Param.role;
		// The compose and item-info handlers are added in InitEvent; OnDestroy removes all three.
		EventManager.OnSelectBagItem.AddEventListener(OnSelectBagItem);
		InitEvent();
		InitScreen();
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		EventManager.OnSelectBagItem.RemoveListener(OnSelectBagItem);
		EventManager.UnRegSprotoEvent<Item_Compose.response>(ItemCompose);
		EventManager.OnItemInfo.RemoveListener(OnItemInfo);
	}

	public void SetRole(Role _role)
	{
		role = _role;
	}

	private void OnSelectBagItem(long _itemId, ItemBookDefine _itemBookDefine)
	{
		itemId = _itemId;
		id = _itemBookDefine.itemId;
		itemBookDefine = _itemBookDefine;
		m_Ctrl.detailsGo.SetActive(true);
		ItemDefine itemByID = Common.m_Configs.GetItemByID(itemBookDefine.itemId);
		m_Ctrl.txtTitle.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(itemByID.ID);
		m_Ctrl.txtDes.text = SingletonTemplate<DataManager>.Instance.GetItemDes(itemBookDefine.itemId);
		m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(itemByID.imageId);
		m_Ctrl.imgIcon.SetNativeSize();
		// Owned count is looked up for the role held by this screen.
		m_Ctrl.txtNum.text = LanguageUtil.GetLanguageMsgByID(31640L, Singleton<ItemLogic>.Instance.GetItemCount(itemBookDefine.itemId, role.roleAttr.rid));
		SetData(itemByID);
		SetSkills(itemByID);
		SetInfo(itemByID);
	}

	private void InitEvent()
	{
		m_Ctrl.btnCombin.onClick.AddListener(OnClickBtnCombin);
		m_Ctrl.scrollRect.onValueChanged.RemoveAllListeners();
		m_Ctrl.scrollRect.onValueChanged.AddListener(OnValueChanged);
		EventManager.RegSprotoEvent<Item_Compose.response>(ItemCompose);
		EventManager.OnItemInfo.AddEventListener(OnItemInfo);
	}

	private void OnValueChanged(Vector2 pos)
	{
		// Normalizing keeps the sign of y, and y 0 is the bottom of ScrollRect's normalized
		// position, so the arrows hide there.
		if (pos.normalized.y <= 0f)
		{
			m_Ctrl.arrows.SetActive(false);
		}
		else
		{
			m_Ctrl.arrows.SetActive(true);
		}
	}

	private void OnClickBtnCombin()
	{
		SingletonMono<GameUIManager>.Instance.OpenUI<UITipsItemSynthesisScreen>(new UITipsItemSynthesisScreenParameter((int)id, false, role));
	}

	private void InitScreen()
	{
		m_Ctrl.reuseLayout.cellScreenBase = typeof(UIBagMapItemScreen);
		m_Ctrl.reuseLayout.subCellScreenBase = typeof(UIBagMapSubItemScreen);
		m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
		m_Ctrl.reuseLayout.onUpdateSubCell += OnUpdateSubItem;
		m_Ctrl.reuseLayout.cellCount = itemBookList.Count;
		m_Ctrl.detailsGo.SetActive(false);
		// One sub-cell count per group, kept in the same order as itemBookList.
		List<int> list = new List<int>();
		foreach (ItemBookDefine itemBook in itemBookList)
		{
			list.Add(itemBook.itemList.Count);
		}
		m_Ctrl.reuseLayout.subCellCount = list;
	}

	private void OnUpdateItem(SubScreenBase subScreenBase, int index)
	{
		(subScreenBase as UIBagMapItemScreen).UpdateItem(itemBookList[index]);
	}

	private void OnUpdateSubItem(SubScreenBase subScreenBase, int fIndex, int index)
	{
		UIBagMapSubItemScreen uIBagMapSubItemScreen = subScreenBase as UIBagMapSubItemScreen;
		ItemBookDefine itemBookDefine = itemBookList[fIndex];
		uIBagMapSubItemScreen.UpdateItem(itemBookDefine.itemList[index]);
	}

	private void ItemCompose(Item_Compose.response response)
	{
		if (itemBookDefine != null)
		{
			// Sends the current selection out again so the panel redraws with updated counts;
			// nothing happens before a first selection.
			EventManager.OnSelectBagItem.BroadcastMessage(itemId, itemBookDefine);
		}
	}

	private void OnItemInfo(long rid)
	{
		if (rid == role.roleAttr.rid && itemBookDefine != null)
		{
			EventManager.OnSelectBagItem.BroadcastMessage(itemId, itemBookDefine);
		}
	}

	private void SetData(ItemDefine define)
	{
		// Each selection builds new subpanel screens on the same controls.
		ItemRightInfoDataScreen itemRightInfoDataScreen = new ItemRightInfoDataScreen(m_Ctrl.dataCtrl, null);
		itemRightInfoDataScreen.Init();
		itemRightInfoDataScreen.Updata(define);
		m_Ctrl.dataCtrl.SetActiveEx(true);
	}

	private void SetSkills(ItemDefine define)
	{
		// The skills panel is shown only when the item has at least one skill.
		if (define.skill.Count > 0)
		{
			ItemRightInfoSkillsScreen itemRightInfoSkillsScreen = new ItemRightInfoSkillsScreen(m_Ctrl.skillsCtrl, null);
			itemRightInfoSkillsScreen.Init();
			itemRightInfoSkillsScreen.Updata(define.skill);
			m_Ctrl.skillsCtrl.SetActiveEx(true);
		}
		else
		{
			m_Ctrl.skillsCtrl.SetActiveEx(false);
		}
	}

	private void SetInfo(ItemDefine define)
	{
		ItemRightInfoInfoScreen itemRightInfoInfoScreen = new ItemRightInfoInfoScreen(m_Ctrl.infoCtrl, null);
		itemRightInfoInfoScreen.Init();
		itemRightInfoInfoScreen.Updata(define.ID);
		m_Ctrl.infoCtrl.SetActiveEx(false);
		// The info panel stays hidden and is shown after a 0.2 s delay.
		Scheduler.DaleyScheduler(0.2f, delegate
		{
			m_Ctrl.infoCtrl.SetActiveEx(true);
		});
	}
}
/// <summary>
/// Scene references for one group row in the book list.
/// </summary>
public class UIBagMapItemCtrl : UISubCtrlBase
{
	public Image imgIcon;

	public Button btn;

	public TextMeshProUGUI txtName;

	public TextMeshProUGUI txtNum;
}
