/*
 * Builds the action buttons under an item details popup. UpdateBottom turns the display mode into
 * a list of item script ids. BuildBottom lays that list out as a left button, a right button and a
 * dropdown menu, depending on its length. A click broadcasts the chosen script id with the item's
 * indices and count, then closes the parent screen. All state is read from UIItemBottomScreenParam
 * in OnInit before the buttons are built.
 */
using System.Collections.Generic;

public class UIItemBottomCtrl : UISubCtrlBase
{
	public UnityEngine.UI.Button btnRight;

	public UnityEngine.UI.Button btnLeft;

	public MenuButton menu;
}

public class UIItemBottomScreenParam : ScreenParameter
{
	public long itemId;

	public EUIItemMode mode;

	public long itemIndx;

	/// <summary>
	/// Kept apart from itemIndx; only OnClickBtn forwards it, through the second event.
	/// </summary>
	public long uniqueIndex;

	public int num;

	public UIItemBottomScreenParam(long _itemId, long _itemIndx, long _uniqueIndex, EUIItemMode _mode, int _num = 1)
	{
		itemIndx = _itemIndx;
		itemId = _itemId;
		uniqueIndex = _uniqueIndex;
		mode = _mode;
		num = _num;
	}
}

public class UIItemBottomScreen : SubScreenBase
{
	private UIItemBottomCtrl m_Ctrl;

	private UIItemBottomScreenParam m_Param;

	private Data.ItemDefine itemDefine;

	private long itemIndex = -1L;

	private long uniqueIndex = -1L;

	/// <summary>
	/// Script ids for the current layout; menu entries map back into it with an offset of one.
	/// </summary>
	private List<int> ItemScripts = new List<int>();

	public UIItemBottomScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
		: base(_ctrl, parameter)
	{
	}

	protected override void OnInit()
	{
		base.OnInit();
		m_Ctrl = ctrl as UIItemBottomCtrl;
		m_Param = param as UIItemBottomScreenParam;
		itemIndex = m_Param.itemIndx;
		uniqueIndex = m_Param.uniqueIndex;
		itemDefine = Common.m_Configs.GetItemByID(m_Param.itemId);
		UpdateBottom();
	}

	public void SetMenuButton(List<string> menus, UnityEngine.Events.UnityAction<int> action)
	{
		m_Ctrl.menu.Init(menus);
		m_Ctrl.menu.onClickButton = action;
	}

	public void SetRightButton(string btn, UnityEngine.Events.UnityAction btnCb)
	{
		m_Ctrl.btnRight.GetComponentInChildren<TMPro.TextMeshProUGUI>().text = btn;
		m_Ctrl.btnRight.onClick.RemoveAllListeners();
		m_Ctrl.btnRight.onClick.AddListener(btnCb);
	}

	public void SetLeftButton(string btn, UnityEngine.Events.UnityAction btnCb)
	{
		m_Ctrl.btnLeft.GetComponentInChildren<TMPro.TextMeshProUGUI>().text = btn;
		m_Ctrl.btnLeft.onClick.RemoveAllListeners();
		m_Ctrl.btnLeft.onClick.AddListener(btnCb);
	}

	private void OnClickBtn(int value)
	{
		// value is a script id, not a position; both events are broadcast, the second with
		// uniqueIndex in place of itemIndex.
		EventManager.OnClickItemDetailsFunc.BroadcastMessage(itemDefine.ID, value, itemIndex, m_Param.num);
		EventManager.OnClickItemDetailsNewFunc.BroadcastMessage(itemDefine.ID, value, uniqueIndex, m_Param.num);
		SingletonMono<GameUIManager>.Instance.CloseUI(ctrl.parentScreen);
	}

	private void OnClickMenuBtn(int value)
	{
		// The menu lists every script except the first, which sits on the left button, so menu
		// entry 0 maps to ItemScripts[1]. Only the first event is broadcast here.
		int funcId = ItemScripts[value + 1];
		EventManager.OnClickItemDetailsFunc.BroadcastMessage(itemDefine.ID, funcId, itemIndex, m_Param.num);
		SingletonMono<GameUIManager>.Instance.CloseUI(ctrl.parentScreen);
	}

	/// <summary>
	/// One id fills the left button and two fill left and right. More than two put the first on the
	/// left button and the rest in the menu. An empty list hides all three controls.
	/// </summary>
	private void BuildBottom(List<int> ItemScripts)
	{
		if (ItemScripts.Count == 1)
		{
			m_Ctrl.btnLeft.SetActiveEx(isActive: true);
			m_Ctrl.btnRight.SetActiveEx(isActive: false);
			m_Ctrl.menu.SetActiveEx(isActive: false);
			Data.ItemScriptDefine itemScriptByID = Common.m_Configs.GetItemScriptByID(ItemScripts[0]);
			SetLeftButton(LanguageUtil.GetLanguageMsgByID(itemScriptByID.name), delegate
			{
				OnClickBtn(ItemScripts[0]);
			});
		}
		else if (ItemScripts.Count == 2)
		{
			m_Ctrl.btnLeft.SetActiveEx(isActive: true);
			m_Ctrl.btnRight.SetActiveEx(isActive: true);
			m_Ctrl.menu.SetActiveEx(isActive: false);
			Data.ItemScriptDefine itemScriptByID2 = Common.m_Configs.GetItemScriptByID(ItemScripts[0]);
			SetLeftButton(LanguageUtil.GetLanguageMsgByID(itemScriptByID2.name), delegate
			{
				OnClickBtn(ItemScripts[0]);
			});
			itemScriptByID2 = Common.m_Configs.GetItemScriptByID(ItemScripts[1]);
			SetRightButton(LanguageUtil.GetLanguageMsgByID(itemScriptByID2.name), delegate
			{
				OnClickBtn(ItemScripts[1]);
			});
		}
		else if (ItemScripts.Count > 2)
		{
			m_Ctrl.btnLeft.SetActiveEx(isActive: true);
			m_Ctrl.btnRight.SetActiveEx(isActive: false);
			m_Ctrl.menu.SetActiveEx(isActive: true);
			Data.ItemScriptDefine itemScriptByID3 = Common.m_Configs.GetItemScriptByID(ItemScripts[0]);
			SetLeftButton(LanguageUtil.GetLanguageMsgByID(itemScriptByID3.name), delegate
			{
				OnClickBtn(ItemScripts[0]);
			});
			List<string> itemButtonName = SingletonTemplate<DataManager>.Instance.GetItemButtonName(ItemScripts);
			// Drops the first name, because that script is already on the left button.
			itemButtonName.RemoveAt(0);
			SetMenuButton(itemButtonName, OnClickMenuBtn);
		}
		else
		{
			m_Ctrl.btnLeft.SetActiveEx(isActive: false);
			m_Ctrl.btnRight.SetActiveEx(isActive: false);
			m_Ctrl.menu.SetActiveEx(isActive: false);
		}
	}

	private void UpdateBottom()
	{
		// Cleared each time so a rebuild does not append to the previous list.
		ItemScripts.Clear();
		if (m_Param.mode == EUIItemMode.Useable)
		{
			ItemScripts.AddRange(itemDefine.scripts);
			if (m_Param.num > 1)
			{
				ItemScripts.Add(1065);
			}
			if (!itemDefine.isNotDiscarded)
			{
				ItemScripts.Add(1000);
			}
			if (itemDefine.canUseMuch && m_Param.num > 1)
			{
				ItemScripts.Add(1028);
			}
			BuildBottom(ItemScripts);
		}
		else if (m_Param.mode == EUIItemMode.Deposit)
		{
			ItemScripts.Add(1029);
			BuildBottom(ItemScripts);
		}
		else if (m_Param.mode == EUIItemMode.Used)
		{
			ItemScripts.Add(1006);
			BuildBottom(ItemScripts);
		}
		else if (m_Param.mode == EUIItemMode.TakeOut)
		{
			ItemScripts.Add(1030);
			BuildBottom(ItemScripts);
		}
		else
		{
			// Any other mode shows no buttons.
			m_Ctrl.btnLeft.SetActiveEx(isActive: false);
			m_Ctrl.btnRight.SetActiveEx(isActive: false);
			m_Ctrl.menu.SetActiveEx(isActive: false);
		}
	}
}
