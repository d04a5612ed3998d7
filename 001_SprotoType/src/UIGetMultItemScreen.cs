/*
 * Shows a grid of acquired items. UIGetMultItemScreenParam carries a list of ItemAddInfo, and
 * InitScreen clones a hidden template cell under gridRoot for each entry up to MaxItemCount. Each
 * clone is driven through a UICommonItemScreen sub-screen by item id and count. The huanPi sprites
 * are set on load, the button closes the screen, and the grid's own atlas bundle is released on
 * close.
 */
using System.Collections.Generic;

public class ItemAddInfo
{
	public long itemId;

	public long itemNum;

	public long itemIndex;

	public long itemOverlay;

	public bool isAdd;

	public int delTip;
}

public class UIGetMultItemScreenParam : ScreenParameter
{
	public List<ItemAddInfo> items;

	public UIGetMultItemScreenParam(List<ItemAddInfo> ids)
	{
		items = ids;
	}
}

public class UIGetMultItemCtrl : UICtrlBase
{
	public UnityEngine.UI.Button btn;

	public UICommonItemCtrl itemCtrl;

	public UnityEngine.Transform gridRoot;

	public UIImgHuanPi huanPi;
}

public class UIGetMultItemScreen : ScreenBase
{
	private UIGetMultItemCtrl m_Ctrl;

	private UIGetMultItemScreenParam m_Param;

	/// <summary>
	/// Cap on the number of cells drawn; with 12 entries, the loop still visits all 12, but only
	/// the first 10 get a cell.
	/// </summary>
	private const int MaxItemCount = 10;

	public UIGetMultItemScreen(ScreenParameter parameter) : base("UIGetMultItem", parameter)
	{
	}

	protected override void OnLoadSuccessed()
	{
		base.OnLoadSuccessed();
		m_Ctrl = ctrl as UIGetMultItemCtrl;
		OnHuanPi();
	}

	private void OnHuanPi()
	{
		m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
		m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
		m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
		m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_getmultitem"), "img_beibao-wuping");
		m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_getmultitem"), "img_lock");
	}

	protected override void OnInit()
	{
		base.OnInit();
		m_Param = param as UIGetMultItemScreenParam;
		InitEvent();
		InitScreen();
	}

	private void InitEvent()
	{
		RegisterScreenClose(m_Ctrl.btn);
	}

	private void InitScreen()
	{
		// The template stays hidden; only its clones are shown.
		m_Ctrl.itemCtrl.SetActiveEx(isActive: false);
		int index = 0;
		// Drops sub-screens from any previous fill before new cells are created.
		ClearSubScreens<UICommonItemScreen>();
		foreach (ItemAddInfo item in m_Param.items)
		{
			if (index++ < MaxItemCount)
			{
				UICommonItemCtrl uICommonItemCtrl = UnityEngine.Object.Instantiate(m_Ctrl.itemCtrl, m_Ctrl.gridRoot);
				uICommonItemCtrl.SetActiveEx(isActive: true);
				// Counts are cast from long to int and the index is fixed at -1, so these cells
				// carry no bag slot.
				CreateSubScreen<UICommonItemScreen>(uICommonItemCtrl).UpdateItemById(item.itemId, (int)item.itemNum, -1L);
			}
		}
	}

	protected override void OnClose()
	{
		base.OnClose();
		SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_getmultitem"));
	}
}
