/*
 * Fills one manor cell of a reusable list from a NewGuildManorListInfo. Updata shows the leader's
 * role in the icon, the manor's name and sprite from config, the mode and the holder details. It
 * also switches labels depending on whether the config's manorFight lists the manor. The role
 * display is keyed by the key passed in, which is kept so OnDestroy can hide it. A null info
 * leaves the cell as it was.
 */
using Data;
using SprotoType;
using System;
using UnityEngine;
using UnityEngine.UI;

public class UIFamilyManorItemScreen : SubScreenBase
{
	UIFamilyManorItemCtrl m_Ctrl;
	private long key;
	public UIFamilyManorItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
	{
	}
	protected override void OnInit()
	{
		base.OnInit();
		m_Ctrl = ctrl as UIFamilyManorItemCtrl;
	}

	public void Updata(NewGuildManorListInfo info, long _key)
	{
		if (info != null)
		{
			// Cells are reused, so any role already shown under this key is hidden before it is
			// shown again.
			SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(_key.ToString());
			var role = SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage(_key.ToString(), m_Ctrl.icon, info.leaderImageId, info.leaderRideImageId, 1, 3, 0, 0, 0, true, 2f, EUnityLayer.NewUiRole);
			GameObjectEx.SetActiveEx(m_Ctrl.icon, true);
			var btn = m_Ctrl.icon.transform.GetChild(0).GetComponent<Button>();
			// Clearing first keeps a single click listener on a reused cell.
			btn.onClick.RemoveAllListeners();
			btn.onClick.AddListener(() =>
			{
				role.m_UIRole.ClickRole(false);
			});
			key = _key;
			var man = Common.m_Configs.GetManorSetByID((int)info.manorId, null);
			m_Ctrl.manorName.text = LanguageUtil.GetLanguageMsgByID(man.manorName);
			m_Ctrl.manor.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), man.giftImg);
			m_Ctrl.manor.SetNativeSize();
			
			// Both sides use the same mode value, e.g. mode 5 gives "5 vs 5".
			m_Ctrl.pattern.text = string.Format("{0} vs {0}", info.mode);
			// A leaderImageId above zero counts as the manor having a holder. Otherwise every
			// holder field shows message 71137.
			if (info.leaderImageId > 0)
			{
				m_Ctrl.familyName.text = info.fmName;
				m_Ctrl._name.text = info.leaderName;
				// Only the whole days of the elapsed seconds are shown, e.g. 90000 seconds gives
				// 1.
				var timeSpan = TimeSpan.FromSeconds(SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds - info.holdTime);
				m_Ctrl.dataTime.text = string.Format(LanguageUtil.GetLanguageMsgByID(70498), timeSpan.Days);
			}
			else
			{
				m_Ctrl.familyName.text = LanguageUtil.GetLanguageMsgByID(71137);
				m_Ctrl._name.text = LanguageUtil.GetLanguageMsgByID(71137);
				m_Ctrl.dataTime.text = LanguageUtil.GetLanguageMsgByID(71137);
			}

			//是否是领土战庄园
			if (m_Ctrl.txtWkf != null)
			{
				// A manor listed in manorFight shows the time and mode. Any other manor hides them
				// and shows txtWkf and txtDd instead.
				var inManorFight = false;
				foreach (var item in Common.m_Configs.GetConfig().manorFight)
				{
					if (item.manorId == info.manorId)
					{
						inManorFight = true;

						GameObjectEx.SetActiveEx(m_Ctrl.dataTime, true);
						GameObjectEx.SetActiveEx(m_Ctrl.pattern, true);
						GameObjectEx.SetActiveEx(m_Ctrl.txtWkf, false);
						GameObjectEx.SetActiveEx(m_Ctrl.txtDd, false);

						break;
					}
				}
				if (!inManorFight)
				{
					GameObjectEx.SetActiveEx(m_Ctrl.dataTime, false);
					GameObjectEx.SetActiveEx(m_Ctrl.pattern, false);
					GameObjectEx.SetActiveEx(m_Ctrl.txtWkf, true);
					GameObjectEx.SetActiveEx(m_Ctrl.txtDd, true);
				}
			}
		}
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(key.ToString());
	}
}
