/*
 * Runs the gift-making panel. A two-level foldable list shows each manor from the ManorSet config,
 * with its gift entries as sub-cells. Clicking a sub-cell broadcasts OnClickGiftItem, which this
 * screen handles by storing the manor and item IDs and showing the item's icon, name, description
 * and a condition text. The make button sends the stored IDs to the server. OnLoadSuccessed sets
 * the skin sprites before OnInit builds the list and wires events, and the click listener is
 * removed in OnClose.
 */
using System.Collections.Generic;
using Data;
using UnityEngine;
using UnityEngine.UI;

public class UIFamilyGiftScreen : ScreenBase
{
	private UIFamilyGiftCtrl m_Ctrl;
	private List<ManorSetDefine> manorSetDefines;
	/// <summary>
	/// manorId and itemId start at 0 and are set by OnClickGiftItem; the make button sends whatever
	/// they hold.
	/// </summary>
	private long manorId;
	private long itemId;

	public UIFamilyGiftScreen(ScreenParameter parameter) : base("UIFamilyGift", parameter)
	{
	}

	protected override void OnLoadSuccessed()
	{
		base.OnLoadSuccessed();
		m_Ctrl = ctrl as UIFamilyGiftCtrl;
		OnHuanPi();
	}

	private void OnHuanPi()
	{
		// Fills the skin images by index. Indices 11 and 12 are left as they are in the prefab,
		// and the images list needs at least 14 entries.
		m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
			SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"),"img_bg7");//背景图
		m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
			SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"btn_3");
		m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
			SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"),"btn_96");
		m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
			SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"),"img_down2");//下箭头
		m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
			SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"),"renwutu");
		m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
			SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"),"img-changtiao2");//长条图
		m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
			SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"),"img_beibao-wuping");
		m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
			SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"),"img_lock");//锁的图标
		m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
			SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"img_chongwu_zhuangshi");//装饰图
		m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
			SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"),"img_libaozhizuo");//领主信物制作图标
		m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
			SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"),"img_libaozhizuo_kuang");//信物框
		m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
			SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");

	}

	protected override void OnInit()
	{
		base.OnInit();
		// Until a gift is chosen only the placeholder shows; OnClickGiftItem swaps the two.
		m_Ctrl.noClick.SetActive(true);
		m_Ctrl.clickInfo.SetActive(false);
		InitScreen();
		InitEvent();
	}

	private void InitEvent()
	{
		RegisterScreenClose(m_Ctrl.btnClose);
		EventManager.OnClickGiftItem.AddEventListener(OnClickGiftItem);
		m_Ctrl.btnMake.onClick.AddListener(() =>
		{
			ClientSendProtocolMsg.SendNewGuildManorGift(manorId,itemId);
		});
	}
	/// <summary>
	/// 初始化滚动条
	/// </summary>
	private void InitScreen()
	{
		m_Ctrl.foldReuseLayout.cellScreenBase = typeof(UIFamilyGiftItemScreen);
		m_Ctrl.foldReuseLayout.subCellScreenBase = typeof(UIFamilyGiftSubItemScreen);
		m_Ctrl.foldReuseLayout.onUpdateCell += OnUpdateItem;
		m_Ctrl.foldReuseLayout.onUpdateSubCell += OnUpdateSubItem;
		manorSetDefines =Common.m_Configs.ManorSet;
		// Creates one parent cell per manor and, in the same order, a sub-cell count equal to that
		// manor's giftInfo length. For example, manors with 3 and 2 gifts give cellCount 2 and
		// subCellCount [3, 2].
		m_Ctrl.foldReuseLayout.cellCount = manorSetDefines.Count;
		List<int> list=new List<int>();
		foreach (var manorSet in manorSetDefines)
		{
			list.Add(manorSet.giftInfo.Count);
		}
		m_Ctrl.foldReuseLayout.subCellCount = list;
	}
	/// <summary>
	/// 设置父级滚动条
	/// </summary>
	private void OnUpdateItem(SubScreenBase subScreenBase, int index)
	{
		(subScreenBase as UIFamilyGiftItemScreen).UpdataItem(manorSetDefines[index]);
	}
	/// <summary>
	/// 设置子级滚动条
	/// </summary>
	private void OnUpdateSubItem(SubScreenBase subScreenBase, int fIndex,int index)
	{
		UIFamilyGiftSubItemScreen _screen = subScreenBase as UIFamilyGiftSubItemScreen;
		// fIndex selects the manor and index selects its gift. The manor ID travels with the gift
		// so that a click can report which manor it belongs to.
		var _manorset = manorSetDefines[fIndex];
		_screen.UpdataItem(_manorset.giftInfo[index],_manorset.ID);
	}
	
	private void OnClickGiftItem(manorsetInfo manorset,long _id)
	{
		// A null entry leaves everything unchanged. If the ItemDefine lookup fails, the IDs are
		// still stored but the detail view is not updated.
		if (manorset!=null)
		{
			manorId = _id;
			itemId = manorset.itemId;
			ItemDefine itemDefine = Common.m_Configs.GetItemByID(manorset.itemId);
			if (itemDefine!=null)
			{
				m_Ctrl.icon.sprite = UITool.GetItemSprite(itemDefine.imageId);
				m_Ctrl.icon.SetNativeSize();
				m_Ctrl._name.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(itemDefine.ID);
				m_Ctrl.info.text = SingletonTemplate<DataManager>.Instance.GetItemDescriptionById(itemDefine.ID);
				m_Ctrl.condition.text = LanguageUtil.GetLanguageMsgByID(71020);
				m_Ctrl.noClick.SetActive(false);
				m_Ctrl.clickInfo.SetActive(true);
			}
		}
	}

	protected override void OnClose()
	{
		base.OnClose();
		// Removes the listener that InitEvent added.
		EventManager.OnClickGiftItem.RemoveListener(OnClickGiftItem);
	}
}
