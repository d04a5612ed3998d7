/*
 * Edits a role's fast-battle HP settings. There are three on/off switches, two skill choices and
 * nine percentage values in three groups of three, and each group goes out through its own
 * ClientSendProtocolMsg call. Local state is loaded from role.roleAttr.battleSetting in three
 * places: at init, when OnWaiGuaRole supplies a role, and when a WaiGua_FastBattleSettingHpChange
 * response arrives. The two skill dropdowns are rebuilt from a Role_SwitchRoleGetInfo response for
 * the current rid. The selected dropdown index is what a switch sends when it is turned on. Event
 * listeners are added in InitEvent and removed in OnDestroy.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using SprotoType;
using Data;
using TMPro;

/// <summary>
/// Sub-screen whose widgets come from UIModifierRightAtcAtcBuXueCtrl; every handler reads and
/// writes the private fields below and then refreshes the matching text.
/// </summary>
public class UIModifierRightAtcAtcBuXueScreen : SubScreenBase
{
	/// <summary>
	/// Set once in OnInit by casting ctrl; every handler and Show method dereferences it.
	/// </summary>
	private UIModifierRightAtcAtcBuXueCtrl m_Ctrl;

	/// <summary>
	/// Nine percentages, set to 0 to 99 when edited here. jl* values go through
	/// SendFastBattleRoleSettingHpChange, cw* through SendFastBattlePetSettingHpChange, and wp*
	/// plus txtWPQiCong through SendFastBattleWPSettingHpChange. Within each group, RenWu, CongWu
	/// and QiCong fill the three numeric arguments in that order.
	/// </summary>
	private long jlRenWu;
	private long jlCongWu;
	private long jlQiCong;
	private long cwRenWu;
	private long cwCongWu;
	private long cwQiCong;
	private long wpRenWu;
	private long wpCongWu;
	private long txtWPQiCong;

	/// <summary>
	/// Stepped between 0 and 100 by btnZCJianShao and btnZCZhengJia and only shown in txtZC;
	/// nothing here sends it.
	/// </summary>
	private int jy;
	/// <summary>
	/// Local switch states, each mirrored by the visibility of imgJinLing, imgCongWu or imgWuPing.
	/// </summary>
	private bool btnJinLing;
	private bool btnCongWu;
	private bool btnWuPing;

	/// <summary>
	/// Taken from the parent UIModifierScreen in InitScreen and replaced by OnWaiGuaRole; its rid
	/// goes into every message sent.
	/// </summary>
	private Role role;
	private RoleSwitchInfo roleSwitchInfo;
	/// <summary>
	/// Role skills that pass SkillLogic.SkillCanHeal, in the same order as the dropdown entries, so
	/// a dropdown index indexes this list directly.
	/// </summary>
	private List<SkillInfo> skillList = new List<SkillInfo>();
	private List<SkillInfo> skillListCW = new List<SkillInfo>();

	/// <summary>
	/// Selected index in the first dropdown; btnJinLing sends skillList at this index when switched
	/// on.
	/// </summary>
	private int dropDownJinLing = 0;
	CommonNewDropDownScreen dropDownScreenJinLing;
	/// <summary>
	/// Set true only when switch info arrives, and cleared by the first OnClickDropDownItem call
	/// for that dropdown, so the automatic selection made while rebuilding is treated differently
	/// from a user pick.
	/// </summary>
	private bool firstjl;
	private int dropDownCongWu = 0;
	CommonNewDropDownScreen dropDownScreenCongWu;
	private bool firstcw;	

	/// <summary>
	/// Setup happens in OnInit, not here.
	/// </summary>
	public UIModifierRightAtcAtcBuXueScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
	{
	}

	/// <summary>
	/// m_Ctrl is assigned first because InitEvent and InitScreen both use its widgets.
	/// </summary>
	protected override void OnInit()
	{
		base.OnInit();
		m_Ctrl = ctrl as UIModifierRightAtcAtcBuXueCtrl;
		InitEvent();
		InitScreen();
	}

	private void InitEvent()
	{
		// These four registrations are the ones OnDestroy removes; the button and input listeners
		// below are not removed there.
		EventManager.OnWaiGuaRole.AddEventListener(OnWaiGuaRole);
		EventManager.RegSprotoEvent<Role_SwitchRoleGetInfo.response>(OnSwitchRoleGetInfo);
		EventManager.OnClickDropDownItem.AddEventListener(OnClickDropDownItem);
		EventManager.RegSprotoEvent<WaiGua_FastBattleSettingHpChange.response>(OnFastBattleSettingHpChange);

		m_Ctrl.btnJinLing.onClick.AddListener(() =>
		{
			// With no skill there is nothing to send, and skillList[dropDownJinLing] would be out
			// of range.
			if (skillList.Count <= 0) return;
			// Without a month card the switch does not change; a confirm box opens, and Sure opens
			// UINewStonePayScreen.
			if (!Singleton<RoleLogic>.Instance.isHaveMonthCard())
			{
				string content = LanguageUtil.GetLanguageMsgByID(80110);
				SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(content, (result) =>
				{
					if (result == EResult.Sure)
					{
						SingletonMono<GameUIManager>.Instance.OpenUI<UINewStonePayScreen>();
					}
				}, true));
				return;
			}
			
			// The switch flips at once without waiting for the server; OnFastBattleSettingHpChange
			// later overwrites it from battleSetting.
			btnJinLing = !btnJinLing;
			GameObjectEx.SetActiveEx(m_Ctrl.imgJinLing, btnJinLing);
			if (btnJinLing)
			{
				// Turning on sends the skill id and level as strings; turning off sends null for
				// both.
				SkillInfo skillInfo = skillList[dropDownJinLing];
				ClientSendProtocolMsg.SendFastBattleRoleSettingHpChange(btnJinLing, skillInfo.skillId.ToString(), skillInfo.skillLevel.ToString(), 0, 0, 0, role.roleAttr.rid);
			}
			else
			{
				ClientSendProtocolMsg.SendFastBattleRoleSettingHpChange(btnJinLing, null, null, 0, 0, 0, role.roleAttr.rid);
			}
		});
		m_Ctrl.btnCongWu.onClick.AddListener(() =>
		{
			// Same rules as btnJinLing, using the second skill list, dropdown index and message
			// text.
			if (skillListCW.Count <= 0) return;
			if (!Singleton<RoleLogic>.Instance.isHaveMonthCard())
			{
				string content = LanguageUtil.GetLanguageMsgByID(80112);
				SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(content, (result) =>
				{
					if (result == EResult.Sure)
					{
						SingletonMono<GameUIManager>.Instance.OpenUI<UINewStonePayScreen>();
					}
				}, true));
				return;
			}
			btnCongWu = !btnCongWu;
			GameObjectEx.SetActiveEx(m_Ctrl.imgCongWu, btnCongWu);
			if (btnCongWu)
			{
				SkillInfo skillInfo = skillListCW[dropDownCongWu];
				ClientSendProtocolMsg.SendFastBattlePetSettingHpChange(btnCongWu, skillInfo.skillId.ToString(), skillInfo.skillLevel.ToString(), 0, 0, 0, role.roleAttr.rid);
			}
			else
			{
				ClientSendProtocolMsg.SendFastBattlePetSettingHpChange(btnCongWu, null, null, 0, 0, 0, role.roleAttr.rid);
			}
		});
		// This switch has no skill list, so there is no empty check and no skill arguments.
		m_Ctrl.btnWuPing.onClick.AddListener(() =>
		{
			if (!Singleton<RoleLogic>.Instance.isHaveMonthCard())
			{
				string content = LanguageUtil.GetLanguageMsgByID(80113);
				SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(content, (result) =>
				{
					if (result == EResult.Sure)
					{
						SingletonMono<GameUIManager>.Instance.OpenUI<UINewStonePayScreen>();
					}
				}, true));
				return;
			}
			btnWuPing = !btnWuPing;
			GameObjectEx.SetActiveEx(m_Ctrl.imgWuPing, btnWuPing);
			ClientSendProtocolMsg.SendFastBattleWPSettingHpChange(btnWuPing, 0, 0, 0, role.roleAttr.rid);
		});

		//主角任务血量设置
		m_Ctrl.btnJLRenWuSet.onClick.AddListener(() =>
		{
			// Opens the calculator with 99, the current value and an anchor transform; the
			// callback stores the chosen value, sends it and refreshes the text.
			SingletonMono<GameUIManager>.Instance.OpenUI<UIJiSuanQiScreen>(new UIJiSuanQiScreenParameter(99, jlRenWu, m_Ctrl.transRW, (result) =>
			{
				jlRenWu = result;
				// The flag and skill arguments are null and the other two numeric slots are 0, so
				// only the first slot carries a value.
				ClientSendProtocolMsg.SendFastBattleRoleSettingHpChange(null, null, null, jlRenWu, 0, 0, role.roleAttr.rid);
				ShowJLRenWu();
			}));
		});
		m_Ctrl.txtJLRenWu.onEndEdit.AddListener((str) =>
		{
			// Show* appends "%", so it is stripped before parsing. Text that is not a whole
			// number, such as empty input, keeps the current value. The result is clamped to the
			// calculator's range, so "50%" gives 50, "150" gives 99 and "-5" gives 0.
			str = str.Replace("%", "");
			if (!long.TryParse(str, out long parsed)) parsed = jlRenWu;
			if (parsed < 0) jlRenWu = 0;
			else if (parsed > 99) jlRenWu = 99;
			else jlRenWu = parsed;
			
			ClientSendProtocolMsg.SendFastBattleRoleSettingHpChange(null, null, null, jlRenWu, 0, 0, role.roleAttr.rid);
			ShowJLRenWu();
		});
		//主角从侍血量设置jlCongWu
		m_Ctrl.btnJLCongWuJianShao.onClick.AddListener(() =>
		{
			// Opens the calculator for the second Role-group value, which is sent in the middle
			// numeric slot.
			SingletonMono<GameUIManager>.Instance.OpenUI<UIJiSuanQiScreen>(new UIJiSuanQiScreenParameter(99, jlCongWu, m_Ctrl.transJLCW, (result) =>
			{
				jlCongWu = result;
				ClientSendProtocolMsg.SendFastBattleRoleSettingHpChange(null, null, null, 0, jlCongWu, 0, role.roleAttr.rid);
				ShowJLCongWu();
			}));
		});
		m_Ctrl.txtJLCongWu.onEndEdit.AddListener((str) =>
		{
			str = str.Replace("%", "");
			if (!long.TryParse(str, out long parsed)) parsed = jlCongWu;
			if (parsed < 0) jlCongWu = 0;
			else if (parsed > 99) jlCongWu = 99;
			else jlCongWu = parsed;

			ClientSendProtocolMsg.SendFastBattleRoleSettingHpChange(null, null, null, 0, jlCongWu, 0, role.roleAttr.rid);
			ShowJLCongWu();
		});
		//主角骑宠血量设置jlQiCong
		m_Ctrl.btnJLQiCongJianShao.onClick.AddListener(() =>
		{
			// Third Role-group value, sent in the last numeric slot.
			SingletonMono<GameUIManager>.Instance.OpenUI<UIJiSuanQiScreen>(new UIJiSuanQiScreenParameter(99, jlQiCong, m_Ctrl.transJLQC, (result) =>
			{
				jlQiCong = result;
				ClientSendProtocolMsg.SendFastBattleRoleSettingHpChange(null, null, null, 0, 0, jlQiCong, role.roleAttr.rid);
				ShowJLQiCong();
			}));
		});
		m_Ctrl.txtJLQiCong.onEndEdit.AddListener((str) =>
		{
			str = str.Replace("%", "");
			if (!long.TryParse(str, out long parsed)) parsed = jlQiCong;
			if (parsed < 0) jlQiCong = 0;
			else if (parsed > 99) jlQiCong = 99;
			else jlQiCong = parsed;

			ClientSendProtocolMsg.SendFastBattleRoleSettingHpChange(null, null, null, 0, 0, jlQiCong, role.roleAttr.rid);
			ShowJLQiCong();
		});

		//从侍任务血量设置cwRenWu
		m_Ctrl.btnCWRenWuZhengJia.onClick.AddListener(() =>
		{
			// Pet group, first slot; same calculator pattern as the Role group.
			SingletonMono<GameUIManager>.Instance.OpenUI<UIJiSuanQiScreen>(new UIJiSuanQiScreenParameter(99, cwRenWu, m_Ctrl.transCWRW, (result) =>
			{
				cwRenWu = result;
				ClientSendProtocolMsg.SendFastBattlePetSettingHpChange(null, null, null, cwRenWu, 0, 0, role.roleAttr.rid);
				ShowCWRenWu();
			}));
		});
		m_Ctrl.txtCWRenWu.onEndEdit.AddListener((str) =>
		{
			str = str.Replace("%", "");
			if (!long.TryParse(str, out long parsed)) parsed = cwRenWu;
			if (parsed < 0) cwRenWu = 0;
			else if (parsed > 99) cwRenWu = 99;
			else cwRenWu = parsed;

			ClientSendProtocolMsg.SendFastBattlePetSettingHpChange(null, null, null, cwRenWu, 0, 0, role.roleAttr.rid);
			ShowCWRenWu();
		});
		//从侍从侍血量设置cwCongWu
		m_Ctrl.btnCWCongWuZhengJia.onClick.AddListener(() =>
		{
			SingletonMono<GameUIManager>.Instance.OpenUI<UIJiSuanQiScreen>(new UIJiSuanQiScreenParameter(99, cwCongWu, m_Ctrl.transCWCW, (result) =>
			{
				cwCongWu = result;
				ClientSendProtocolMsg.SendFastBattlePetSettingHpChange(null, null, null, 0, cwCongWu, 0, role.roleAttr.rid);
				ShowCWCongWu();
			}));
		});
		m_Ctrl.txtCWCongWu.onEndEdit.AddListener((str) =>
		{
			str = str.Replace("%", "");
			if (!long.TryParse(str, out long parsed)) parsed = cwCongWu;
			if (parsed < 0) cwCongWu = 0;
			else if (parsed > 99) cwCongWu = 99;
			else cwCongWu = parsed;

			ClientSendProtocolMsg.SendFastBattlePetSettingHpChange(null, null, null, 0, cwCongWu, 0, role.roleAttr.rid);
			ShowCWCongWu();
		});
		//从侍骑宠血量设置cwQiCong
		m_Ctrl.btnCWQiCongZhengJia.onClick.AddListener(() =>
		{
			SingletonMono<GameUIManager>.Instance.OpenUI<UIJiSuanQiScreen>(new UIJiSuanQiScreenParameter(99, cwQiCong, m_Ctrl.transCWQC, (result) =>
			{
				cwQiCong = result;
				ClientSendProtocolMsg.SendFastBattlePetSettingHpChange(null, null, null, 0, 0, cwQiCong, role.roleAttr.rid);
				ShowCWQiCong();
			}));
		});
		m_Ctrl.txtCWQiCong.onEndEdit.AddListener((str) =>
		{
			// Unlike the handlers above, empty text is ignored here and nothing is sent; text that
			// does not parse still falls back to the current value.
			if (!String.IsNullOrEmpty(str))
			{
				str = str.Replace("%", "");
				if (!long.TryParse(str, out long parsed)) parsed = cwQiCong;
				if (parsed < 0) cwQiCong = 0;
				else if (parsed > 99) cwQiCong = 99;
				else cwQiCong = parsed;

				ClientSendProtocolMsg.SendFastBattlePetSettingHpChange(null, null, null, 0, 0, cwQiCong, role.roleAttr.rid);
				ShowCWQiCong();
			}
		});

		//物品主角参战血量设置wpRenWu
		m_Ctrl.btnWPRenWuSet.onClick.AddListener(() =>
		{
			// The calculator starts from 0 here, not from wpRenWu; the result goes in the first
			// slot of the WP message.
			SingletonMono<GameUIManager>.Instance.OpenUI<UIJiSuanQiScreen>(new UIJiSuanQiScreenParameter(99, 0, m_Ctrl.transWPRenWu, (result) =>
			{
				wpRenWu = result;
				// The WP message has only one flag argument before the three numeric slots, so it
				// takes one argument fewer than the Role and Pet messages.
				ClientSendProtocolMsg.SendFastBattleWPSettingHpChange(null, wpRenWu, 0, 0, role.roleAttr.rid);
                ShowWPRenWu();
            }));
		});
		m_Ctrl.txtWPRenWu.onEndEdit.AddListener((str) =>
		{
			if (!String.IsNullOrEmpty(str))
			{
				str = str.Replace("%", "");
				if (!long.TryParse(str, out long parsed)) parsed = wpRenWu;
				if (parsed < 0) wpRenWu = 0;
				else if (parsed > 99) wpRenWu = 99;
				else wpRenWu = parsed;

				ClientSendProtocolMsg.SendFastBattleWPSettingHpChange(null, wpRenWu, 0, 0, role.roleAttr.rid);
				ShowWPRenWu();
			}
		});
		//物品从侍参战血量设置wpCongWu
		m_Ctrl.btnWPCongWuSet.onClick.AddListener(() =>
		{
			// Second WP value, sent in the middle numeric slot.
			SingletonMono<GameUIManager>.Instance.OpenUI<UIJiSuanQiScreen>(new UIJiSuanQiScreenParameter(99, wpCongWu, m_Ctrl.transWPCongWu, (result) =>
			{
				wpCongWu = result;
				ClientSendProtocolMsg.SendFastBattleWPSettingHpChange(null, 0, wpCongWu, 0, role.roleAttr.rid);
				ShowWPCongWu();
			}));
		});
		m_Ctrl.txtWPCongWu.onEndEdit.AddListener((str) =>
		{
			if (!String.IsNullOrEmpty(str))
			{
				str = str.Replace("%", "");
				if (!long.TryParse(str, out long parsed)) parsed = wpCongWu;
				if (parsed < 0) wpCongWu = 0;
				else if (parsed > 99) wpCongWu = 99;
				else wpCongWu = parsed;

				ClientSendProtocolMsg.SendFastBattleWPSettingHpChange(null, 0, wpCongWu, 0, role.roleAttr.rid);
				ShowWPCongWu();
			}
		});
		//物品骑宠参战血量设置txtWPQiCong
		m_Ctrl.btnWPQiCongSet.onClick.AddListener(() =>
		{
			// Third WP value; txtWPQiCong is the long field, not the input field of the same name
			// on m_Ctrl.
			SingletonMono<GameUIManager>.Instance.OpenUI<UIJiSuanQiScreen>(new UIJiSuanQiScreenParameter(99, txtWPQiCong, m_Ctrl.transWPQiCong, (result) =>
			{
				txtWPQiCong = result;
				ClientSendProtocolMsg.SendFastBattleWPSettingHpChange(null, 0, 0, txtWPQiCong, role.roleAttr.rid);
				ShowWPQiCong();
			}));
		});
		m_Ctrl.txtWPQiCong.onEndEdit.AddListener((str) =>
		{
			if (!String.IsNullOrEmpty(str))
			{
				str = str.Replace("%", "");
				if (!long.TryParse(str, out long parsed)) parsed = txtWPQiCong;
				if (parsed < 0) txtWPQiCong = 0;
				else if (parsed > 99) txtWPQiCong = 99;
				else txtWPQiCong = parsed;

				ClientSendProtocolMsg.SendFastBattleWPSettingHpChange(null, 0, 0, txtWPQiCong, role.roleAttr.rid);
				ShowWPQiCong();
			}
		});

		m_Ctrl.btnZCJianShao.onClick.AddListener(() =>
		{
			// Decrement stops at 0 and the increment below stops at 100.
			if (jy > 0)
			{
				jy--;
				ShowJY();
			}
		});
		m_Ctrl.btnZCZhengJia.onClick.AddListener(() =>
		{
			if (jy < 100)
			{
				jy++;
				ShowJY();
			}
		});
	}

	/// <summary>
	/// Reads the role from the parent screen, so ctrl.parentScreen must already be a
	/// UIModifierScreen; if role is null, nothing is shown.
	/// </summary>
	private void InitScreen()
	{
		UIModifierScreen screen = ctrl.parentScreen as UIModifierScreen;
		role = screen.role;
		if (role != null)
		{
			if (role.roleAttr.battleSetting != null)
			{
				btnJinLing = role.roleAttr.battleSetting.hpRoleCmdFlg;
				btnCongWu = role.roleAttr.battleSetting.hpPetCmdFlg;
				btnWuPing = role.roleAttr.battleSetting.hpItemCmdFlg;

				GameObjectEx.SetActiveEx(m_Ctrl.imgJinLing, btnJinLing);
				GameObjectEx.SetActiveEx(m_Ctrl.imgCongWu, btnCongWu);
				GameObjectEx.SetActiveEx(m_Ctrl.imgWuPing, btnWuPing);

				jlRenWu = role.roleAttr.battleSetting.hpRoleHpRolePer;
				jlCongWu = role.roleAttr.battleSetting.hpRoleHpPetPer;
				jlQiCong = role.roleAttr.battleSetting.hpRoleHpRidePer;

				cwRenWu = role.roleAttr.battleSetting.hpPetHpRolePer;
				cwCongWu = role.roleAttr.battleSetting.hpPetHpPetPer;
				cwQiCong = role.roleAttr.battleSetting.hpPetHpRidePer;

				wpRenWu = role.roleAttr.battleSetting.hpItemHpRolePer;
				wpCongWu = role.roleAttr.battleSetting.hpItemHpPetPer;
				txtWPQiCong = role.roleAttr.battleSetting.hpItemHpRidePer;
			}
			else
			{
				// With no battleSetting, the flags and percentages keep their current values and
				// only two images are hidden.
				GameObjectEx.SetActiveEx(m_Ctrl.imgJinLing, false);
				GameObjectEx.SetActiveEx(m_Ctrl.imgCongWu, false);
			}
			
			// The texts are refreshed in both branches, so they always match the fields after
			// init.
			ShowJLRenWu();
			ShowJLCongWu();
			ShowJLQiCong();
			ShowCWRenWu();
			ShowCWCongWu();
			ShowCWQiCong();
			ShowWPRenWu();
			ShowWPCongWu();
			ShowWPQiCong();
		}
	}

	#region
	/// <summary>
	/// Only a response whose cmdInfo holds the current rid is used; other roles' entries are
	/// ignored.
	/// </summary>
	private void OnSwitchRoleGetInfo(Role_SwitchRoleGetInfo.response response)
	{
		if (role != null && response.cmdInfo.ContainsKey(role.roleAttr.rid))
		{
			// Both flags are set before ShowDepot and ShowDepotCW, because each of them ends in
			// OnClickDropDownItem, which reads the flag.
			firstjl = true;
			firstcw = true;
			roleSwitchInfo = response.cmdInfo[role.roleAttr.rid];
			ShowDepot();
			ShowDepotCW();
		}
	}
	
	/// <summary>
	/// The response fields are not read; the screen reloads everything from
	/// role.roleAttr.battleSetting, using the same steps as InitScreen.
	/// </summary>
	private void OnFastBattleSettingHpChange(WaiGua_FastBattleSettingHpChange.response response)
	{
		if (role != null)
		{
			if (role.roleAttr.battleSetting != null)
			{
				btnJinLing = role.roleAttr.battleSetting.hpRoleCmdFlg;
				btnCongWu = role.roleAttr.battleSetting.hpPetCmdFlg;
				btnWuPing = role.roleAttr.battleSetting.hpItemCmdFlg;

				GameObjectEx.SetActiveEx(m_Ctrl.imgJinLing, btnJinLing);
				GameObjectEx.SetActiveEx(m_Ctrl.imgCongWu, btnCongWu);
				GameObjectEx.SetActiveEx(m_Ctrl.imgWuPing, btnWuPing);

				jlRenWu = role.roleAttr.battleSetting.hpRoleHpRolePer;
				jlCongWu = role.roleAttr.battleSetting.hpRoleHpPetPer;
				jlQiCong = role.roleAttr.battleSetting.hpRoleHpRidePer;

				cwRenWu = role.roleAttr.battleSetting.hpPetHpRolePer;
				cwCongWu = role.roleAttr.battleSetting.hpPetHpPetPer;
				cwQiCong = role.roleAttr.battleSetting.hpPetHpRidePer;

				wpRenWu = role.roleAttr.battleSetting.hpItemHpRolePer;
				wpCongWu = role.roleAttr.battleSetting.hpItemHpPetPer;
				txtWPQiCong = role.roleAttr.battleSetting.hpItemHpRidePer;
			}
			else
			{
				GameObjectEx.SetActiveEx(m_Ctrl.imgJinLing, false);
				GameObjectEx.SetActiveEx(m_Ctrl.imgCongWu, false);
			}
			
			ShowJLRenWu();
			ShowJLCongWu();
			ShowJLQiCong();
			ShowCWRenWu();
			ShowCWCongWu();
			ShowCWQiCong();
			ShowWPRenWu();
			ShowWPCongWu();
			ShowWPQiCong();
		}
	}
	
	/// <summary>
	/// Rebuilds the first dropdown from roleSwitchInfo.roleSkills and preselects the skill stored
	/// in battleSetting.
	/// </summary>
	private void ShowDepot()
	{
		if (role == null) return;
		
		// Stays 0 when no skill matches the stored setting, so the first entry is then
		// preselected.
		int dropDown = 0;
		// Cleared before filling, so a second response does not append duplicates.
		skillList.Clear();
		if (roleSwitchInfo != null && roleSwitchInfo.roleSkills != null)
		{
			foreach (var data in roleSwitchInfo.roleSkills)
			{
				if(SkillLogic.SkillCanHeal(data.skillId, data.skillLevel))
					skillList.Add(data);
			}
		}

		List<string> content = new List<string>();
		if (skillList != null && skillList.Count > 0)
		{
			for (int i = 0; i < skillList.Count; i++)
			{
				SkillDefine skillDefine = Common.m_Configs.GetSkillByID(skillList[i].skillId);
                content.Add(DataManager.Instance.GetSkillName(skillDefine.ID, skillList[i].skillLevel));
				
				if (role.roleAttr.battleSetting != null)
				{
					// The stored id and level are strings, so each skill's numbers are compared as
					// text. If several entries match, the last one wins. For example, with a
					// stored arg "12" and ArgEx "3", the entry with skillId 12 and skillLevel 3 at
					// index 2 gives dropDown 2.
					if (skillList[i].skillId.ToString() == role.roleAttr.battleSetting.hpRoleCmdArg)
					{
						if (skillList[i].skillLevel.ToString() == role.roleAttr.battleSetting.hpRoleCmdArgEx)
						{
							dropDown = i;
						}
					}
				}
			}
		}
		else
		{
			// A single placeholder entry keeps the dropdown non-empty; skillList stays empty, so
			// selecting it sends nothing.
			content.Add(LanguageUtil.GetLanguageMsgByID(40000000009));
		}

		dropDownJinLing = dropDown;
		CommonNewDropDownScreenParam param1 = new CommonNewDropDownScreenParam(content, dropDownJinLing, true, XiaLaType.ChangDu1, "dropDownJinLing");
		// The previous dropdown screen is destroyed before a new one is built on the same widget.
		if (dropDownScreenJinLing != null)
		{
			dropDownScreenJinLing.Destroy();
		}
		dropDownScreenJinLing = new CommonNewDropDownScreen(m_Ctrl.dropDownJinLing, param1);
		dropDownScreenJinLing.Init();

		// The selection is applied directly with the matching sign, since building the dropdown
		// does not trigger the click event here.
		OnClickDropDownItem("", dropDown, false, "dropDownJinLing");
	}

	/// <summary>
	/// Mirrors ShowDepot for petSkills, the second dropdown and hpPetCmdArg/hpPetCmdArgEx.
	/// </summary>
	private void ShowDepotCW()
	{
		if (role == null) return;
		
		int dropDown = 0;
		skillListCW.Clear();
		if (roleSwitchInfo != null && roleSwitchInfo.petSkills != null)
		{
			foreach (var data in roleSwitchInfo.petSkills)
			{
				if(SkillLogic.SkillCanHeal(data.skillId, data.skillLevel))
					skillListCW.Add(data);
			}
		}

		List<string> content = new List<string>();
		if (skillListCW != null && skillListCW.Count > 0)
		{
			for (int i = 0; i < skillListCW.Count; i++)
			{
				SkillDefine skillDefine = Common.m_Configs.GetSkillByID(skillListCW[i].skillId);
                content.Add(DataManager.Instance.GetSkillName(skillDefine.ID, skillListCW[i].skillLevel));
				
				if (role.roleAttr.battleSetting != null)
				{
					if (skillListCW[i].skillId.ToString() == role.roleAttr.battleSetting.hpPetCmdArg)
					{
						if (skillListCW[i].skillLevel.ToString() == role.roleAttr.battleSetting.hpPetCmdArgEx)
						{
							dropDown = i;
						}
					}
				}
			}
		}
		else
		{
			content.Add(LanguageUtil.GetLanguageMsgByID(40000000009));
		}
		
		dropDownCongWu = dropDown;
		CommonNewDropDownScreenParam param1 = new CommonNewDropDownScreenParam(content, dropDownCongWu, true, XiaLaType.ChangDu1, "dropDownCongWu");
		if (dropDownScreenCongWu != null)
		{
			dropDownScreenCongWu.Destroy();
		}
		dropDownScreenCongWu = new CommonNewDropDownScreen(m_Ctrl.dropDownCongWu, param1);
		dropDownScreenCongWu.Init();

		OnClickDropDownItem("", dropDown, false, "dropDownCongWu");
	}
	
	/// <summary>
	/// Handles clicks from any dropdown through the shared event; the sign filters to this screen's
	/// two dropdowns and ignores all others.
	/// </summary>
	private void OnClickDropDownItem(string content, int index, bool isLock, string sign)
	{
		if (sign == "dropDownJinLing")
		{
			dropDownJinLing = index;
			// The count check covers the placeholder case, where the index is 0 but the list is
			// empty.
			if (skillList.Count > index)
			{
				var skillInfo = skillList[index];
				// On the automatic selection after a rebuild, the skill is sent only when the
				// server holds none (no battleSetting or an empty hpRoleCmdArg). This stores the
				// first entry as a default without overwriting an existing choice; later user
				// picks always send.
				if (firstjl)
				{
					if (role.roleAttr.battleSetting == null || String.IsNullOrEmpty(role.roleAttr.battleSetting.hpRoleCmdArg))
					{
						ClientSendProtocolMsg.SendFastBattleRoleSettingHpChange(null, skillInfo.skillId.ToString(),skillInfo.skillLevel.ToString(), 0, 0, 0, role.roleAttr.rid);
					}
				}
				else
				{
					ClientSendProtocolMsg.SendFastBattleRoleSettingHpChange(null, skillInfo.skillId.ToString(),skillInfo.skillLevel.ToString(), 0, 0, 0, role.roleAttr.rid);
				}
			}

			// Cleared even when nothing was sent, so only the one call made by ShowDepot counts as
			// automatic.
			firstjl = false;
		}

		if (sign == "dropDownCongWu")
		{
			// Same rules for the second dropdown, using skillListCW, firstcw and hpPetCmdArg.
			dropDownCongWu = index;
			if (skillListCW.Count > index)
			{
				var skillInfo = skillListCW[index];
				if (firstcw)
				{
					if (role.roleAttr.battleSetting == null || String.IsNullOrEmpty(role.roleAttr.battleSetting.hpPetCmdArg))
					{
						ClientSendProtocolMsg.SendFastBattlePetSettingHpChange(null, skillInfo.skillId.ToString(),skillInfo.skillLevel.ToString(), 0, 0, 0, role.roleAttr.rid);
					}
				}
				else
				{
					ClientSendProtocolMsg.SendFastBattlePetSettingHpChange(null, skillInfo.skillId.ToString(),skillInfo.skillLevel.ToString(), 0, 0, 0, role.roleAttr.rid);
				}
			}
			
			firstcw = false;
		}
	}
	
	/// <summary>
	/// Each Show method writes the value with a trailing "%", which the input handlers strip before
	/// parsing.
	/// </summary>
	private void ShowJLRenWu()
	{
		m_Ctrl.txtJLRenWu.text = jlRenWu + "%";
	}
	private void ShowJLCongWu()
	{
		m_Ctrl.txtJLCongWu.text = jlCongWu + "%";
	}
	private void ShowJLQiCong()
	{
		m_Ctrl.txtJLQiCong.text = jlQiCong + "%";
	}
	private void ShowCWRenWu()
	{
		m_Ctrl.txtCWRenWu.text = cwRenWu + "%";
	}
	private void ShowCWCongWu()
	{
		m_Ctrl.txtCWCongWu.text = cwCongWu + "%";
	}
	private void ShowCWQiCong()
	{
		m_Ctrl.txtCWQiCong.text = cwQiCong + "%";
	}
	private void ShowWPRenWu()
	{
		m_Ctrl.txtWPRenWu.text = wpRenWu + "%";
	}
	private void ShowWPCongWu()
	{
		m_Ctrl.txtWPCongWu.text = wpCongWu + "%";
	}
	private void ShowWPQiCong()
	{
		m_Ctrl.txtWPQiCong.text = txtWPQiCong + "%";
	}
	/// <summary>
	/// Shows jy without a percent sign.
	/// </summary>
	private void ShowJY()
	{
		m_Ctrl.txtZC.text = jy.ToString();
	}


	/// <summary>
	/// Replaces the edited role. With no battleSetting, all switches are turned off and all nine
	/// values are zeroed. The dropdowns are not rebuilt here; they wait for switch info for the new
	/// rid.
	/// </summary>
	public void OnWaiGuaRole(Role _role)
	{
		role = _role;

		if (role.roleAttr.battleSetting != null)
		{
			btnJinLing = role.roleAttr.battleSetting.hpRoleCmdFlg;
			btnCongWu = role.roleAttr.battleSetting.hpPetCmdFlg;
			btnWuPing = role.roleAttr.battleSetting.hpItemCmdFlg;

			GameObjectEx.SetActiveEx(m_Ctrl.imgJinLing, btnJinLing);
			GameObjectEx.SetActiveEx(m_Ctrl.imgCongWu, btnCongWu);
			GameObjectEx.SetActiveEx(m_Ctrl.imgWuPing, btnWuPing);

			jlRenWu = role.roleAttr.battleSetting.hpRoleHpRolePer;
			jlCongWu = role.roleAttr.battleSetting.hpRoleHpPetPer;
			jlQiCong = role.roleAttr.battleSetting.hpRoleHpRidePer;

			cwRenWu = role.roleAttr.battleSetting.hpPetHpRolePer;
			cwCongWu = role.roleAttr.battleSetting.hpPetHpPetPer;
			cwQiCong = role.roleAttr.battleSetting.hpPetHpRidePer;

			wpRenWu = role.roleAttr.battleSetting.hpItemHpRolePer;
			wpCongWu = role.roleAttr.battleSetting.hpItemHpPetPer;
			txtWPQiCong = role.roleAttr.battleSetting.hpItemHpRidePer;
		}
		else
		{
			btnJinLing = false;
			btnCongWu = false;
			btnWuPing = false;
			GameObjectEx.SetActiveEx(m_Ctrl.imgJinLing, false);
			GameObjectEx.SetActiveEx(m_Ctrl.imgCongWu, false);
			GameObjectEx.SetActiveEx(m_Ctrl.imgWuPing, false);
			jlRenWu = jlCongWu = jlQiCong = 0;
			cwRenWu = cwCongWu = cwQiCong = 0;
			wpRenWu = wpCongWu = txtWPQiCong = 0;
		}
		
		ShowJLRenWu();
		ShowJLCongWu();
		ShowJLQiCong();
		ShowCWRenWu();
		ShowCWCongWu();
		ShowCWQiCong();
		ShowWPRenWu();
		ShowWPCongWu();
		ShowWPQiCong();
	}

	#endregion
	
	/// <summary>
	/// Removes exactly the four event listeners added in InitEvent, so a destroyed screen no longer
	/// receives them.
	/// </summary>
	protected override void OnDestroy()
	{
		base.OnDestroy();
		
		EventManager.UnRegSprotoEvent<Role_SwitchRoleGetInfo.response>(OnSwitchRoleGetInfo);
		EventManager.OnWaiGuaRole.RemoveListener(OnWaiGuaRole);
		EventManager.OnClickDropDownItem.RemoveListener(OnClickDropDownItem);
		EventManager.UnRegSprotoEvent<WaiGua_FastBattleSettingHpChange.response>(OnFastBattleSettingHpChange);
	}
}
