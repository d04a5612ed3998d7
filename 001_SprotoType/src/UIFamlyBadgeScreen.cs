/*
 * Runs a badge-painting screen made of a grid of preset colors in reuseLayout, an embedded
 * UIFamlyBadgeEditorScreen that holds the drawing, and buttons for random fill, clearing, saving
 * and creating. Colors flow through EventManager.OnSelectColor into curColor and the select
 * toggle. Creating either hands the encoded badge string to the caller's action (create true), or,
 * after a currency check and a confirmation, sends it to the server and closes when the
 * NewGuild_NewGuildChangeDiyIcon reply arrives. OnInit uses m_Ctrl, which OnLoadSuccessed assigns.
 */
using Data;
using SprotoType;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// 家族徽章界面
/// </summary>
public class UIFamlyBadgeScreen : ScreenBase
{

	private UIFamlyBadgeCtrl m_Ctrl;
	private UIFamlyBadgeScreenParameter m_Prarm;
	/// <summary>
	/// Set from the editor's SaveFile return value each time Save is clicked.
	/// </summary>
	private string path;
	/// <summary>
	/// Read once at construction; familyIconDiyCost supplies both the price shown on txtCreate and
	/// the amount checked before sending.
	/// </summary>
	ConfigDefine config = Common.m_Configs.GetConfig();

	public UIFamlyBadgeScreen(ScreenParameter parameter) : base(UIConst.UIFamlyBadge, parameter)
	{
	}


	protected override void OnLoadSuccessed()
	{
		base.OnLoadSuccessed();
		this.m_Ctrl = (this.ctrl as UIFamlyBadgeCtrl);
		OnHuanPi();
	}

	void OnHuanPi()
	{
		// Indices address huanPi.images by position, so the sprite order must match the prefab's
		// image list.
		m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "img_bg7_2");
		m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
		m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "img_huizhi_kuang");
		m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "btn_118");
		m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "btn_119");
		m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
		m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "stone");
		m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "img_huizhi_bian");
		m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "img_huizhi_bianji2");
		m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "img_huizhi_bianji1");
		m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "img_huizhi_chachu1");
		m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "img_huizhi_chachu2");
		m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "btn_117");
		m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "img_huizhi_yanse");
		m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "img_huizhi_biankuang");
		m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
		m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");


	}
	protected override void OnInit()
	{
		base.OnInit();
		m_Prarm = this.param as UIFamlyBadgeScreenParameter;
		// Without a parameter, OnCreate takes the paid server path and huobi keeps its prefab
		// visibility.
		if (m_Prarm != null)
		{
			// huobi is hidden in create mode, where OnCreate spends no currency.
			this.m_Ctrl.huobi.SetActive(!m_Prarm.create);
		}

		InitEvent();
		InitScreen();
	}
	private void InitEvent()
	{

		// Closing asks for confirmation first; only an OK result closes the screen, and any other
		// result leaves the edit intact.
		this.m_Ctrl.btnClose.onClick.AddListener(() =>
		{
			SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(70727), (result) =>
			{
				if (result == EResult.OK)
				{
					this.CloseSelf();
				}
			}, true));
		});
		this.m_Ctrl.btnCreate.onClick.AddListener(OnCreate);
		this.m_Ctrl.btnRandom.onClick.AddListener(OnRandom);
		this.m_Ctrl.btnClear.onClick.AddListener(OnClearAll);
		this.m_Ctrl.togSelectColor.onValueChanged.AddListener(OnChangeSelectColor);
		this.m_Ctrl.togClearColor.onValueChanged.AddListener(OnChangeClearColor);

		RegisterFEvent(EventManager.OnSelectColor.Register(OnSelectColor));

		EventManager.RegSprotoEvent<NewGuild_NewGuildChangeDiyIcon.response>(OnNewGuildChangeDiyIcon);

		// The lambda reads badgeEditorScreen at click time, so it works even though InitScreen
		// creates the editor after these listeners are attached.
		this.m_Ctrl.btnSave.onClick.AddListener(() => { 
		   path= badgeEditorScreen.SaveFile();
		});
	}

	protected override void OnClose()
	{
		base.OnClose();
		EventManager.UnRegSprotoEvent<NewGuild_NewGuildChangeDiyIcon.response>(OnNewGuildChangeDiyIcon);
	}

	private void OnNewGuildChangeDiyIcon(NewGuild_NewGuildChangeDiyIcon.response response)
	{
		// In paid mode the screen stays open after sending and closes here, once the server
		// answers.
		UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70702));
		this.CloseSelf();
	}

	Color curColor;

	/// <summary>
	/// Setting isOn re-fires OnChangeSelectColor only if the toggle was off, and that rebroadcasts
	/// this color; the nested call then finds isOn already true, so the loop stops after one round.
	/// </summary>
	private void OnSelectColor(Color color)
	{
		this.curColor = color;
		this.m_Ctrl.togSelectColor.isOn = true;
	}

	/// <summary>
	/// Turning the toggle back on re-announces the last chosen color, so every OnSelectColor
	/// listener receives it again.
	/// </summary>
	private void OnChangeSelectColor(bool isOn)
	{
		if (isOn)
		{
			EventManager.OnSelectColor.BroadcastMessage(this.curColor);
		}
	}

	private void OnChangeClearColor(bool isOn)
	{
		if (isOn)
		{
			badgeEditorScreen.ClearColor();
		}
	}


	/// <summary>
	/// Handles three cases: create true encodes the badge and returns it without charging, while
	/// create false or no parameter goes through OnCreateHuizhang.
	/// </summary>
	private void OnCreate()
	{
		if (m_Prarm != null)
		{
			if (m_Prarm.create)
			{
				// Editor data is converted to color indices and back to a string, the same
				// encoding OnCreateHuizhang sends to the server.
				var colorData = this.badgeEditorScreen.SaveColorData();
				var indexData = SingletonTemplate<UIFamilyHelper>.Instance.ColorStringToColorIndex(colorData);
				var data = SingletonTemplate<UIFamilyHelper>.Instance.ColorIndexToString(indexData);
				if (this.m_Prarm.action != null)
				{
					this.m_Prarm.action(data);
				}
				CloseSelf();
			}
			else
			{
				OnCreateHuizhang();
			}
		}
		else
		{
			OnCreateHuizhang();
		}
	}

	private void OnCreateHuizhang()
	{

		// GetCurrency serves as the affordability check for familyIconDiyCost; if it fails, only a
		// tip is shown and nothing is sent.
		if (SingletonTemplate<DataManager>.Instance.GetCurrency((ECurrecyType)config.familyIconDiyCost.currencyType, config.familyIconDiyCost.currencyValue))
		{
			// Message 70728 gets the formatted price inserted, so the player sees the cost before
			// confirming.
			string stry = LanguageUtil.GetLanguageMsgByID(70728, StringUtil.CurrecyToString((ECurrecyType)config.familyIconDiyCost.currencyType, config.familyIconDiyCost.currencyValue));
			SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(stry, (result) =>
			{
				if (result == EResult.OK)
				{
					var colorData = this.badgeEditorScreen.SaveColorData();
					var indexData = SingletonTemplate<UIFamilyHelper>.Instance.ColorStringToColorIndex(colorData);
					// The encoded string is stored in UIFamilyHelper.famlyBadgeColor before
					// sending, so the helper holds the new value even before the reply arrives.
					SingletonTemplate<UIFamilyHelper>.Instance.famlyBadgeColor = SingletonTemplate<UIFamilyHelper>.Instance.ColorIndexToString(indexData);
					ClientSendProtocolMsg.SendNewGuildChangeBadge(SingletonTemplate<UIFamilyHelper>.Instance.famlyBadgeColor);

				}

			}));
		}
		else
		{
			UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678));
		}

	}

	private void OnRandom()
	{
		this.badgeEditorScreen.RandomData();
	}

	private void OnClearAll()
	{
		this.badgeEditorScreen.ClearAll();
	}

	private UIFamlyBadgeEditorScreen badgeEditorScreen;


	private void InitScreen()
	{
		this.m_Ctrl.reuseLayout.cellScreenBase = typeof(UIFamlyBadgeItemScreen);
		// Handlers are added with +=, so each InitScreen call adds another pair to the layout.
		this.m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
		this.m_Ctrl.reuseLayout.onSelectCell += OnSelectItem;
		// One cell per entry in UIFamilyHelper.colorList; OnUpdateItem indexes that same list.
		this.m_Ctrl.reuseLayout.cellCount = SingletonTemplate<UIFamilyHelper>.Instance.colorList.Count; ;
		// SelectCell(0) runs as a coroutine on m_Ctrl and targets the first preset color.
		this.m_Ctrl.StartCoroutine(m_Ctrl.reuseLayout.SelectCell(0));

		UISetCurrecyScreen uiScreen = new UISetCurrecyScreen(this.m_Ctrl.txtCreate);
		uiScreen.SetCurrecy((ECurrecyType)config.familyIconDiyCost.currencyType, config.familyIconDiyCost.currencyValue.ToString());
		badgeEditorScreen = this.CreateSubScreen<UIFamlyBadgeEditorScreen>(this.m_Ctrl.editorCtrl);
		// Set after the listeners exist, so if the toggle was off this fires OnChangeSelectColor
		// with the current curColor.
		this.m_Ctrl.togSelectColor.isOn = true;
	}

	/// <summary>
	/// Forwards the grid selection to the item's OnClickBtn.
	/// </summary>
	private void OnSelectItem(SubScreenBase subScreenBase)
	{
		(subScreenBase as UIFamlyBadgeItemScreen).OnClickBtn();
	}

	private void OnUpdateItem(SubScreenBase subScreenBase, int index)
	{
		UIFamlyBadgeItemScreen screen = subScreenBase as UIFamlyBadgeItemScreen;
		Color outColor;
		// Entries are stored without '#', so one is prepended; for example, "FF0000" becomes
		// "#FF0000" and parses to opaque red.
		UnityEngine.ColorUtility.TryParseHtmlString("#" + SingletonTemplate<UIFamilyHelper>.Instance.colorList[index], out outColor);
		screen.UpdateScreen(outColor);

	}


}
