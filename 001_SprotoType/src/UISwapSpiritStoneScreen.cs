/*
 * Screen where the player picks amounts for four item slots and sends them as one exchange
 * request. OnLoadSuccessed binds m_Ctrl and assigns fixed sprites to the huanPi image list. OnInit
 * dereferences m_Ctrl, so it relies on that binding, then wires the close and exchange buttons and
 * builds one item sub screen per stone control. Each sub screen receives a target id from ids and
 * the bag count of the matching source id. OnExchange sends the four chosen nums when any is
 * positive, and OnClose recycles this screen's own sprite bundle.
 */
using System.Collections.Generic;
using Framework.UI;

public class UISwapSpiritStoneScreen : ScreenBase
{
	private UISwapSpiritStoneCtrl m_Ctrl;
	/// <summary>
	/// Index-aligned with m_Ctrl.stoneItemCtrls. OnExchange reads entries 0 to 3, so at least four
	/// must exist.
	/// </summary>
	private List<UISwapSpiritStoneItemScreen> stoneItemScreens;
	/// <summary>
	/// Target item ids, one per stone slot. Slot i pairs ids[i] with gemNums[i], so InitScreen can
	/// fill at most four stone controls.
	/// </summary>
	private List<int> ids = new List<int> { 19629, 19630, 19631, 19632 };
	/// <summary>
	/// Bag counts rebuilt by SetGemNum, index-aligned with ids and with the gemNum labels.
	/// </summary>
	private List<int> gemNums;

	public UISwapSpiritStoneScreen(ScreenParameter parameter) : base("UISwapSpiritStone", parameter)
	{
		stoneItemScreens = new List<UISwapSpiritStoneItemScreen>();
		gemNums = new List<int>();
	}

	protected override void OnLoadSuccessed()
	{
		base.OnLoadSuccessed();
		m_Ctrl = ctrl as UISwapSpiritStoneCtrl;
		OnHuanPi();
	}

	/// <summary>
	/// Each huanPi.images slot gets a fixed sprite by index, so the order of that list in the
	/// prefab must match these 49 assignments, indexes 0 to 48. Bundle names are resolved through
	/// GetABName before each load.
	/// </summary>
	void OnHuanPi()
	{
		m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg15");
		m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15-2");
		m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
		// Indexes 3 to 10 alternate a numbered sprite with img_weiyang_anse.
		m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiswapspiritstone"), "24324");
		m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiswapspiritstone"), "img_weiyang_anse");
		m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiswapspiritstone"), "24325");
		m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiswapspiritstone"), "img_weiyang_anse");
		m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiswapspiritstone"), "24326");
		m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiswapspiritstone"), "img_weiyang_anse");
		m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiswapspiritstone"), "24327");
		m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiswapspiritstone"), "img_weiyang_anse");
		// Index 11 is the only one loaded from the uispr_uiselectriding bundle.
		m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiselectriding"), "img_bg-TONGYONG");
		// Indexes 12-19, 21-28, 30-37 and 39-46 repeat the same eight-sprite group, and each group
		// is followed by one of the numbered sprites also used at indexes 3, 5, 7 and 9.
		m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiswapspiritstone"), "renwutu");
		m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiswapspiritstone"), "img_beibao-wuping");
		m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_lock");
		m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuru");
		m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
		m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
		m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
		m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");
		m_Ctrl.huanPi.images[20].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiswapspiritstone"), "24324");
		m_Ctrl.huanPi.images[21].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiswapspiritstone"), "renwutu");
		m_Ctrl.huanPi.images[22].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiswapspiritstone"), "img_beibao-wuping");
		m_Ctrl.huanPi.images[23].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_lock");
		m_Ctrl.huanPi.images[24].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuru");
		m_Ctrl.huanPi.images[25].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
		m_Ctrl.huanPi.images[26].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
		m_Ctrl.huanPi.images[27].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
		m_Ctrl.huanPi.images[28].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");
		m_Ctrl.huanPi.images[29].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiswapspiritstone"), "24325");
		m_Ctrl.huanPi.images[30].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiswapspiritstone"), "renwutu");
		m_Ctrl.huanPi.images[31].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiswapspiritstone"), "img_beibao-wuping");
		m_Ctrl.huanPi.images[32].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_lock");
		m_Ctrl.huanPi.images[33].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuru");
		m_Ctrl.huanPi.images[34].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
		m_Ctrl.huanPi.images[35].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
		m_Ctrl.huanPi.images[36].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
		m_Ctrl.huanPi.images[37].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");
		m_Ctrl.huanPi.images[38].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiswapspiritstone"), "24326");
		m_Ctrl.huanPi.images[39].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiswapspiritstone"), "renwutu");
		m_Ctrl.huanPi.images[40].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiswapspiritstone"), "img_beibao-wuping");
		m_Ctrl.huanPi.images[41].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_lock");
		m_Ctrl.huanPi.images[42].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuru");
		m_Ctrl.huanPi.images[43].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
		m_Ctrl.huanPi.images[44].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
		m_Ctrl.huanPi.images[45].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
		m_Ctrl.huanPi.images[46].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");
		m_Ctrl.huanPi.images[47].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiswapspiritstone"), "24327");
		// The last slot, index 48, comes from the shared public bundle.
		m_Ctrl.huanPi.images[48].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
	}

    protected override void OnInit()
    {
		base.OnInit();
		InitEvent();
        InitScreen();
    }

	void InitEvent()
	{
		// RegisterScreenClose binds btnClose to closing this screen.
		RegisterScreenClose(m_Ctrl.btnClose);
		m_Ctrl.btnExchange.onClick.AddListener(OnExchange);
    }

	void InitScreen()
	{
		// Clearing before SetGemNum appends keeps the counts at indexes 0 to 3 when InitScreen
		// runs again, instead of adding new ones after them.
		gemNums.Clear();
		SetGemNum();
		// Old item sub screens and their list are cleared together, so stoneItemScreens[i] always
		// belongs to stoneItemCtrls[i].
		ClearSubScreens<UISwapSpiritStoneItemScreen>();
		stoneItemScreens.Clear();
		for (int i = 0; i < m_Ctrl.stoneItemCtrls.Count; i++)
		{
			UISwapSpiritStoneItemScreen itemScreen = CreateSubScreen<UISwapSpiritStoneItemScreen>(m_Ctrl.stoneItemCtrls[i]);
			// Slot 0, for example, receives target id 19629 together with the bag count of source
			// id 19625.
			itemScreen.Updata(ids[i], gemNums[i]);
			stoneItemScreens.Add(itemScreen);
		}
	}

	void OnExchange()
	{
		// A request is sent only if at least one slot has a positive num. For nums 0, 2, 0, 0 it
		// sends those four values and closes the screen; if all are zero, nothing is sent and the
		// screen stays open.
		if (stoneItemScreens[0].num > 0 || stoneItemScreens[1].num > 0 || stoneItemScreens[2].num > 0 || stoneItemScreens[3].num > 0)
		{
			ClientSendProtocolMsg.SendExChangeMMItem(stoneItemScreens[0].num, stoneItemScreens[1].num, stoneItemScreens[2].num, stoneItemScreens[3].num);
			CloseSelf();
		}
	}

	void SetGemNum()
	{
		// Snapshot of the bag storage, keyed by long, that all four counts are read from.
		Dictionary<long, ItemSet> _allBag = DataManager.Instance.GetBagAllItem(0, ItemStorge.BAG);
		// Source ids 19625 to 19628 correspond by position to the target ids 19629 to 19632 in
		// ids.
		gemNums.Add(GemNum(19625, _allBag));
		gemNums.Add(GemNum(19626, _allBag));
		gemNums.Add(GemNum(19627, _allBag));
		gemNums.Add(GemNum(19628, _allBag));
		// Each count is wrapped in a rich-text color tag, 6bff2a when positive and ffffff when
		// zero. A count of 3, for example, becomes <color=#6bff2a>3</color>.
		m_Ctrl.gemNum[0].text = string.Format("<color=#{0}>{1}</color>", gemNums[0] > 0 ? "6bff2a" : "ffffff", gemNums[0].ToString());
		m_Ctrl.gemNum[1].text = string.Format("<color=#{0}>{1}</color>", gemNums[1] > 0 ? "6bff2a" : "ffffff", gemNums[1].ToString());
		m_Ctrl.gemNum[2].text = string.Format("<color=#{0}>{1}</color>", gemNums[2] > 0 ? "6bff2a" : "ffffff", gemNums[2].ToString());
		m_Ctrl.gemNum[3].text = string.Format("<color=#{0}>{1}</color>", gemNums[3] > 0 ? "6bff2a" : "ffffff", gemNums[3].ToString());
    }

	/// <summary>
	/// Sums overlay over every bag entry with a matching itemId, since one item can fill several
	/// entries. Stacks of 5 and 3 give 8, and no match gives 0.
	/// </summary>
	int GemNum(int id, Dictionary<long, ItemSet> allBag)
	{
		int gemCount = 0;
		foreach (var item in allBag)
		{
			if (item.Value.itemId == id)
			{
				gemCount += (int)item.Value.itemInfo.overlay;
			}
		}
		return gemCount;
    }

	protected override void OnClose()
	{
		base.OnClose();
		// Only this screen's uispr_uiswapspiritstone bundle is recycled here, while the public and
		// uiselectriding bundles used by OnHuanPi are left loaded.
		UIAtlasManager.Instance.RecycleUIAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiswapspiritstone"));
    }
}
