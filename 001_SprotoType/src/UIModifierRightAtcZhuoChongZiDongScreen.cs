/*
 * Builds a dense list of pet groups from the PetData config in its constructor, then drives the
 * ZiDong panel: two toggle flags, a clamped Xue number, a group dropdown feeding a pet dropdown,
 * and a buy button for item 70653, whose count it shows. Every change is sent at once through
 * ClientSendProtocolMsg.SendCatchPetSetting. The screen re-reads role.roleAttr.catchPetSetting and
 * rebuilds both dropdowns whenever a CatchPetSetting response or an OnWaiGuaRole event arrives.
 * Choosing a pet broadcasts OnDiuQiChongWu, which the ZuoChong sibling uses to load that pet's
 * records.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;
using UnityEngine.UI;
using Data;
using TMPro;
using SprotoType;

public class UIModifierRightAtcZhuoChongZiDongScreen : SubScreenBase 
{
	private UIModifierRightAtcZhuoChongZiDongCtrl m_Ctrl;
	
	public UIModifierRightAtcZhuoChongZiDongScreen(UISubCtrlBase _ctrl, ScreenParameter parameter = null)
	: base(_ctrl, parameter){
		
		// The field initializer has already created m_newPetDict, so this only empties it before
		// the two passes below.
		m_newPetDict.Clear();

		List<PetDataDefine> catchDict = Common.m_Configs.PetData;
		// First pass: for each position i it scans PetData for the first entry whose order is i +
		// 1. temArr therefore holds at most one entry per order from 1 to PetData.Count, and
		// entries with a repeated order or an order outside that range are dropped. The nested
		// scan costs PetData.Count squared comparisons.
		Dictionary<int, PetDataDefine> temArr = new Dictionary<int, PetDataDefine>();
		for (int i = 0; i < catchDict.Count; i++)
		{
			foreach (var item in catchDict)
			{
				if (item.order == i + 1)
				{
					temArr.Add(item.order, item);
					break;
				}
			}
		}
		// Second pass: copies ID and GroupName and keeps only the petIds whose CatchInfo itemId is
		// nonzero. Groups left with no pets are skipped, and nextIndex only advances on an add, so
		// keys run densely from 0. Example: three groups where the second has only itemId 0
		// entries give keys 0 and 1. ShowDepot relies on this by indexing m_newPetDict[i] for i
		// below Count.
		int nextIndex = 0;
		foreach (var item in temArr)
		{
			PetDataDefine def = new PetDataDefine();
			def.PetId = new List<long>();
			def.ID = item.Value.ID;
			def.GroupName = item.Value.GroupName;
			for (int i = 0; i < item.Value.CatchInfo.Count; i++)
			{
				if (item.Value.CatchInfo[i].itemId != 0)
				{
					def.PetId.Add(item.Value.CatchInfo[i].petId);
				}
			}
			if (def.PetId.Count > 0)
			{
				m_newPetDict.Add(nextIndex, def);
				nextIndex++;
			}
		}
		
	}
	
	/// <summary>
	/// Taken from the parent UIModifierScreen in InitScreen and replaced by OnWaiGuaRole; every
	/// send uses its rid.
	/// </summary>
	private Role role;
	/// <summary>
	/// Local copies of catchPetSettingFlg and autoSaveDepot. They are flipped on click and
	/// overwritten whenever the setting is re-read.
	/// </summary>
	private bool btnZhuaChong;
	private bool btnChangku;
	
	private CommonNewDropDownScreen dropDownScreenZhu;
	/// <summary>
	/// Selected index in the group dropdown, used as a key of m_newPetDict.
	/// </summary>
	private int dropDownZhu;
	private CommonNewDropDownScreen dropDownScreenXiao;
	/// <summary>
	/// Selected index in the pet dropdown, a position in petDataDefine.PetId.
	/// </summary>
	private int dropDownXiao;
	private Dictionary<int, PetDataDefine> m_newPetDict = new Dictionary<int, PetDataDefine>();
	
	/// <summary>
	/// Xue value last shown and sent; it comes from catchPetSetting.hp, or 0 when there is no
	/// setting.
	/// </summary>
	private long txtXue;
	
	/// <summary>
	/// Group chosen in the first dropdown. It becomes null when the chosen index has no entry in
	/// m_newPetDict, which stops the pet dropdown from sending.
	/// </summary>
	private PetDataDefine petDataDefine = new PetDataDefine();
	
	/// <summary>
	/// True from ShowDepot until the pet dropdown's first selection is handled, so a rebuild only
	/// sends a pet when none is saved yet.
	/// </summary>
	private bool firstXiao;

	
	
	protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIModifierRightAtcZhuoChongZiDongCtrl;

        // InitEvent runs before InitScreen. The button handlers use role, which InitScreen sets,
        // but they only run on a later click.
        InitEvent();
        InitScreen();
    }
	
	private void InitEvent()
	{
		EventManager.OnWaiGuaRole.AddEventListener(OnWaiGuaRole);
		EventManager.OnClickDropDownItem.AddEventListener(OnClickDropDownItem);
		EventManager.RegSprotoEvent<WaiGua_CatchPetSetting.response>(OnCatchPetSetting);
		EventManager.OnItemInfo.AddEventListener(OnItemInfo);
		
		
		// Flips the local flag, updates its image, then sends only that flag; the other slots get
		// null, 0 or -1, as in the other sends on this screen.
		m_Ctrl.btnZhuaChong.onClick.AddListener(()=>{			
			btnZhuaChong = !btnZhuaChong;
			m_Ctrl.imgZhuaChong.SetActiveEx(btnZhuaChong);
			ClientSendProtocolMsg.SendCatchPetSetting(btnZhuaChong, 0, -1, null, role.roleAttr.rid);
		});
		
		m_Ctrl.btnChangku.onClick.AddListener(()=>{
			// Without a month card the flag stays unchanged: a confirm box with text 80109 opens,
			// and choosing OK opens UINewStonePayScreen.
			if (!Singleton<RoleLogic>.Instance.isHaveMonthCard())
            {
				string text = LanguageUtil.GetLanguageMsgByID(80109);
				SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(text, (result => {
						if (result == EResult.OK)
						{
							SingletonMono<GameUIManager>.Instance.OpenUI<UINewStonePayScreen>(null, true);
						}
            }), true), true);
				return;
			}
			
			btnChangku = !btnChangku;
			m_Ctrl.imgChangku.SetActiveEx(btnChangku);
			ClientSendProtocolMsg.SendCatchPetSetting(null, 0, -1, btnChangku, role.roleAttr.rid);
		});
		
		m_Ctrl.txtXue.onEndEdit.AddListener((string str)=>{
			// A failed parse leaves parsed at 0. The value is then clamped: 1500 gives 999, 1000
			// stays 1000, and -5 or text gives 0. The field is rewritten with the result before it
			// is sent.
			int parsed;
			int.TryParse(str, out parsed);
			long entered = parsed;
			if (entered < 0)
			{
				txtXue = 0;
			}
			else if (entered > 1000)
			{
				txtXue = 999;
			}
			else
			{
				txtXue = entered;
			}
			m_Ctrl.txtXue.text = txtXue.ToString();
			
			ClientSendProtocolMsg.SendCatchPetSetting(null, 0, txtXue, null, role.roleAttr.rid);
		});
		
		//设置
		m_Ctrl.btnSet.onClick.AddListener(()=>{
			// Opens UIJiSuanQiScreen with 999, the current value and trans. Its callback stores
			// the returned number without the clamp used for typed input, then sends it.
			SingletonMono<GameUIManager>.Instance.OpenUI<UIJiSuanQiScreen>(new UIJiSuanQiScreenParameter(999,txtXue, m_Ctrl.trans, (long _num)=>
			{ 
				txtXue = _num;
				m_Ctrl.txtXue.text = txtXue.ToString();
				ClientSendProtocolMsg.SendCatchPetSetting(null, 0, txtXue, null, role.roleAttr.rid);
			}));
			
		});
		
		//购买罐头按钮
		m_Ctrl.btnAddGuantou.onClick.AddListener(()=>{
			long itemId = 70653;
			// Every currency cost that GetOneKeyBuyInfo returns for item 70653 must be affordable.
			// The first shortfall shows tip 31920 with that currency's image and amount and
			// cancels the buy. The count label refreshes later through OnItemInfo.
			foreach (var item in SingletonTemplate<DataManager>.Instance.GetOneKeyBuyInfo(itemId))
			{
				bool isEnogh = Singleton<RoleLogic>.Instance.CheckCurrencyEnough((RewardType)item.Key, item.Value, role.roleAttr.rid);
				if (!isEnogh)
				{
					UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(31920), Common.GetCurrencyTypeImage((RewardType)item.Key), item.Value));
					return;
				}
			}
			ClientSendProtocolMsg.SendOneKeyBuyItem(itemId,1, role.roleAttr.rid);
		});
	}
	
	private void InitScreen()
	{
		UIModifierScreen modifierScreen = ctrl.parentScreen as UIModifierScreen;
		
		// The parent must be a UIModifierScreen, and role comes from it. The toggles and Xue
		// follow catchPetSetting, or fall back to off and 0 when it is null.
		role = modifierScreen.role;
		if (role.roleAttr.catchPetSetting != null)
		{
			btnZhuaChong = role.roleAttr.catchPetSetting.catchPetSettingFlg;
			btnChangku = role.roleAttr.catchPetSetting.autoSaveDepot;
			
			m_Ctrl.imgZhuaChong.SetActiveEx(btnZhuaChong);
			m_Ctrl.imgChangku.SetActiveEx(btnChangku);
			
			txtXue = role.roleAttr.catchPetSetting.hp;
		}
		else
		{
			m_Ctrl.imgZhuaChong.SetActiveEx(false);
			m_Ctrl.imgChangku.SetActiveEx(false);
			
			txtXue = 0;
		}
		
		m_Ctrl.txtXue.text = txtXue.ToString();
		
		
		// ShowDepot builds both dropdowns; OnShowGuanTou then fills the item count label.
		ShowDepot();

		OnShowGuanTou();
	}
	
	private void ShowDepot()
	{
		// Marks the next pet-dropdown selection as the first one after this rebuild.
		firstXiao = true;
		
		int iSelect = 0;
		List<string> newStr = new List<string>();
		if (m_newPetDict != null && m_newPetDict.Count > 0)
		{
			for (int i = 0; i < m_newPetDict.Count; i++)
			{
				newStr.Add(LanguageUtil.GetLanguageMsgByID(m_newPetDict[i].GroupName));
				// iSelect ends as the last group whose PetId list contains the saved petId,
				// because break only leaves the inner loop. Example: if the saved pet is in groups
				// 1 and 3, group 3 is selected. With no match or no setting it stays 0.
				if (role.roleAttr.catchPetSetting != null)
				{
					if (m_newPetDict[i].PetId != null && m_newPetDict[i].PetId.Count > 0)
					{
						foreach (var item in m_newPetDict[i].PetId)
						{
							if (item == role.roleAttr.catchPetSetting.petId)
							{
								iSelect = i;
								break;
							}
						}
					}
				}
			}
		}
		
		this.dropDownZhu = iSelect;
        CommonNewDropDownScreenParam dropDownParam = new CommonNewDropDownScreenParam(newStr, dropDownZhu, true, XiaLaType.ChangDu3, "dropDownZhu");
        // This runs again on every setting refresh, so any previous dropdown is destroyed before a
        // new one replaces it.
        if (dropDownScreenZhu != null)
        {
            dropDownScreenZhu.Destroy();
        }
        dropDownScreenZhu = new CommonNewDropDownScreen(m_Ctrl.dropDownZhu, dropDownParam);
        dropDownScreenZhu.Init();
		// Calls the dropdown handler directly so petDataDefine and the pet dropdown follow the
		// preselected group. With an empty m_newPetDict, index 0 has no entry, petDataDefine
		// becomes null and the pet dropdown is not rebuilt.
		OnClickDropDownItem("", iSelect, false, "dropDownZhu");
	}
	
	private void ShowDepotXiao()
	{
		// Lists the chosen group's pet names and preselects the last position whose id equals the
		// saved petId, else 0. It then rebuilds the pet dropdown and replays that selection.
		int iSelect = 0;
		List<string> newStr = new List<string>();
		if (petDataDefine != null)
		{
			if (petDataDefine.PetId != null && petDataDefine.PetId.Count > 0)
			{
				for (int j = 0; j < petDataDefine.PetId.Count; j++)
				{
					newStr.Add(SingletonTemplate<DataManager>.Instance.GetPetNameById(petDataDefine.PetId[j]));
					if (role.roleAttr.catchPetSetting != null)
					{
						if (petDataDefine.PetId[j] == role.roleAttr.catchPetSetting.petId)
						{
							iSelect = j;
						}
					}
				}
			}
		}
		
		this.dropDownXiao = iSelect;
        CommonNewDropDownScreenParam dropDownParam = new CommonNewDropDownScreenParam(newStr, dropDownXiao, true, XiaLaType.ChangDu3, "dropDownXiao");
        if (this.dropDownScreenXiao != null)
        {
            this.dropDownScreenXiao.Destroy();
        }
        this.dropDownScreenXiao = new CommonNewDropDownScreen(m_Ctrl.dropDownXiao, dropDownParam);
        this.dropDownScreenXiao.Init();
		OnClickDropDownItem("", iSelect, false, "dropDownXiao");
	}
	
	private void OnShowGuanTou()
	{
		if (role != null)
		{
			// Shows the role's count of item 70653; does nothing while role is null.
			m_Ctrl.txtGuantou.text = Singleton<ItemLogic>.Instance.GetItemCount(70653, role.roleAttr.rid).ToString();
		}
	}
	
	private void OnItemInfo(long rid)
	{
		// Ignores item updates for other role ids.
		if (role.roleAttr.rid == rid)
		{
			OnShowGuanTou();
		}
	}
	
	//宠物下拉框
    private void OnClickDropDownItem(string content, int index, bool isLock, string sign)
    {
		// This event is shared by all dropdowns, so sign must match the string given to
		// CommonNewDropDownScreenParam. A group choice rebuilds the pet dropdown, which calls back
		// here with dropDownXiao.
		if (sign == "dropDownZhu")
		{
			this.dropDownZhu = index;
			
			if (m_newPetDict.ContainsKey(index))
			{
				petDataDefine = m_newPetDict[index];
				ShowDepotXiao();
			}
			else
			{
				petDataDefine = null;
			}
		}
		
		if (sign == "dropDownXiao")
		{
			this.dropDownXiao = index;
			// Skips a null petDataDefine and indexes past the PetId list. Otherwise it sends as
			// described below, then broadcasts the id through OnDiuQiChongWu even when nothing was
			// sent.
			if (petDataDefine != null && petDataDefine.PetId != null && petDataDefine.PetId.Count > index)
			{
				long id = petDataDefine.PetId[index];
				// On the first selection after a rebuild, the pet id is sent only if no pet is
				// saved (null setting or petId 0), so refreshes don't overwrite a saved choice.
				// Later selections always send.
				if (firstXiao)
				{
					if (role.roleAttr.catchPetSetting == null || role.roleAttr.catchPetSetting.petId == 0)
					{
						ClientSendProtocolMsg.SendCatchPetSetting(null, id, -1, null, role.roleAttr.rid);
					}
				}
				else
				{
					ClientSendProtocolMsg.SendCatchPetSetting(null, id, -1, null, role.roleAttr.rid);
				}
				
				//刷新丢弃记录
				EventManager.OnDiuQiChongWu.BroadcastMessage(id);
			}
			// Cleared even when the index was out of range, so only one selection per rebuild
			// counts as the first.
			firstXiao = false;
		}
    }
	
	private void OnCatchPetSetting(WaiGua_CatchPetSetting.response response)
	{
		// The response itself is unused. The handler re-reads role.roleAttr.catchPetSetting,
		// resyncs the toggles and Xue, and rebuilds both dropdowns through ShowDepot.
		if (role.roleAttr.catchPetSetting != null)
		{
			btnZhuaChong = role.roleAttr.catchPetSetting.catchPetSettingFlg;
			btnChangku = role.roleAttr.catchPetSetting.autoSaveDepot;
			
			m_Ctrl.imgZhuaChong.SetActiveEx(btnZhuaChong);
			m_Ctrl.imgChangku.SetActiveEx(btnChangku);
			
			txtXue = role.roleAttr.catchPetSetting.hp;
		}
		else
		{
			m_Ctrl.imgZhuaChong.SetActiveEx(false);
			m_Ctrl.imgChangku.SetActiveEx(false);
			
			txtXue = 0;
		}
		
		m_Ctrl.txtXue.text = txtXue.ToString();
		
		ShowDepot();
	}
	
	private void OnWaiGuaRole(Role _role)
	{
		// Replaces role, then does the same resync as OnCatchPetSetting plus a refresh of the
		// count label.
		role = _role;
		if (role.roleAttr.catchPetSetting != null)
		{
			btnZhuaChong = role.roleAttr.catchPetSetting.catchPetSettingFlg;
			btnChangku = role.roleAttr.catchPetSetting.autoSaveDepot;
			
			m_Ctrl.imgZhuaChong.SetActiveEx(btnZhuaChong);
			m_Ctrl.imgChangku.SetActiveEx(btnChangku);
			
			txtXue = role.roleAttr.catchPetSetting.hp;
		}
		else
		{
			m_Ctrl.imgZhuaChong.SetActiveEx(false);
			m_Ctrl.imgChangku.SetActiveEx(false);
			
			txtXue = 0;
		}
		
		m_Ctrl.txtXue.text = txtXue.ToString();
		
		ShowDepot();

		OnShowGuanTou();
	}
	
	
	protected override void OnDestroy()
	{
		base.OnDestroy();
		// Removes the four listeners InitEvent added; the button listeners belong to the ctrl's
		// components.
		EventManager.OnClickDropDownItem.RemoveListener(OnClickDropDownItem);
		EventManager.OnWaiGuaRole.RemoveListener(OnWaiGuaRole);
		EventManager.UnRegSprotoEvent<WaiGua_CatchPetSetting.response>(OnCatchPetSetting);
		EventManager.OnItemInfo.RemoveListener(OnItemInfo);
	}
	
}
