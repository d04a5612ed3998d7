/*
 * Shows one day of a daily sign-in reward row and handles its claim button. Days up to
 * rewardInfo.times show as received and masked, and later days show the button. The next day,
 * times plus one, gets a title and effect depending on whether rewardInfo.date falls on the
 * server's current calendar day. Clicking checks the same date and the order before sending the
 * claim with the day's index.
 */
using Data;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UINewMeiRiQianDaoItemScreen : SubScreenBase
{
	private UINewMeiRiQianDaoItemCtrl m_Ctrl;
	private int index;
	private neweveryDayRewardInfo rewardInfo;

	public UINewMeiRiQianDaoItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
	{
	}

	protected override void OnInit()
	{
		base.OnInit();
		m_Ctrl = ctrl as UINewMeiRiQianDaoItemCtrl;
		m_Ctrl.btn.onClick.RemoveAllListeners();
		m_Ctrl.btn.onClick.AddListener(OnClickBtn);
	}

	public void UpdateItem(activityrequireInfo info, neweveryDayRewardInfo _rewardInfo, int _index)
	{
		index = _index;
		rewardInfo = _rewardInfo;
		// Default title from the index. It is replaced below for the next day in sequence.
		m_Ctrl.txtTitle.text = LanguageUtil.GetLanguageMsgByID(70264L, index);
		UICommonItemScreen uICommonItemScreen = new UICommonItemScreen(m_Ctrl.CommonItem);
		// A positive itemId shows an item, and anything else falls back to the currency type and
		// value.
		if (info.itemId > 0)
		{
			uICommonItemScreen.UpdateItemById(info.itemId, info.itemNum);
		}
		else
		{
			uICommonItemScreen.UpdateItemByType(info.currencyType, info.currencyValue);
		}
		uICommonItemScreen.m_Ctrl.imgIcon.SetNativeSize();
		// With times 3, days 1 to 3 show the received mark and mask, and days 4 onward show the
		// button.
		m_Ctrl.imgReceive.SetActiveEx(rewardInfo.times >= index);
		m_Ctrl.imgMask.SetActiveEx(rewardInfo.times >= index);
		m_Ctrl.btn.SetActiveEx(rewardInfo.times < index);
		m_Ctrl.effect.SetActive(false);
		if (rewardInfo.times + 1 == index)
		{
			var year = Timer.ConvertUnixTimeToDateTime(Role.serverTime).Year;
			var month = Timer.ConvertUnixTimeToDateTime(Role.serverTime).Month;
			var day = Timer.ConvertUnixTimeToDateTime(Role.serverTime).Day;
			var year2 = Timer.ConvertUnixTimeToDateTime(rewardInfo.date).Year;
			var month2 = Timer.ConvertUnixTimeToDateTime(rewardInfo.date).Month;
			var day2 = Timer.ConvertUnixTimeToDateTime(rewardInfo.date).Day;
			// If rewardInfo.date falls on the same calendar day as server time, the next day gets
			// message 70551 without the effect. Otherwise it gets 70263 with the effect on.
			if (year == year2 && month == month2 && day2 == day)
			{
				m_Ctrl.txtTitle.text = LanguageUtil.GetLanguageMsgByID(70551L);
			}
			else
			{
				m_Ctrl.txtTitle.text = LanguageUtil.GetLanguageMsgByID(70263L);
				m_Ctrl.effect.SetActive(true);
			}
		}
		m_Ctrl.txtTitle.GetComponent<TMPConfig>().NewApp();
	}

	private void OnClickBtn()
	{
		var year = Timer.ConvertUnixTimeToDateTime(Role.serverTime).Year;
		var month = Timer.ConvertUnixTimeToDateTime(Role.serverTime).Month;
		var day = Timer.ConvertUnixTimeToDateTime(Role.serverTime).Day;
		var year2 = Timer.ConvertUnixTimeToDateTime(rewardInfo.date).Year;
		var month2 = Timer.ConvertUnixTimeToDateTime(rewardInfo.date).Month;
		var day2 = Timer.ConvertUnixTimeToDateTime(rewardInfo.date).Day;
		// Checked in order: a reward date on today's calendar day shows one tip, a day other than
		// times plus one shows another, and only the next day in sequence sends the claim with its
		// index.
		if (year == year2 && month == month2 && day2 == day)
		{
			UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(30733L), true);
		}
		else if (rewardInfo.times + 1 != index)
		{
			UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(31664L), true);
		}
		else
		{
			ClientSendProtocolMsg.SendEveryDayRewardGet(index);
		}
	}
}
