/*
 * Shows the current role's family details and wires the panel's buttons according to the role's
 * manorPost. OnInit shows the buttons for the role's post, registers the Sproto response handlers,
 * and only then requests the family info. NewGuildInfo fills the text fields and badge and caches
 * the auto-accept flag in guildAutoRecive. Set-auto-receive replies also update that flag, and the
 * apply button passes it to UIFamilyApplyScreen. OnDestroy unregisters the same handlers and
 * destroys the badge texture.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIFamilyAffairsScreen : SubScreenBase
{
	private UIFamilyAffairsCtrl m_Ctrl;

	/// <summary>
	/// Last auto-accept flag known here: seeded from the info reply, updated only by successful
	/// set-auto-receive replies, and handed to the apply screen when it opens.
	/// </summary>
	private bool guildAutoRecive;

	/// <summary>
	/// Captured once, but roleAttr.manorPost is read again at each check, so the handlers act on
	/// the post at the time they run.
	/// </summary>
	private Role role = Singleton<Role>.Instance;

	public UIFamilyAffairsScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
		: base(_ctrl, parameter)
	{
	}

	protected override void OnInit()
	{
		base.OnInit();
		m_Ctrl = ctrl as UIFamilyAffairsCtrl;
		// Post 1 or 2 can see the apply button; only post 1 gets the edit, gift and tenet
		// controls.
		m_Ctrl.apply.SetActiveEx(role.roleAttr.manorPost == 1 || role.roleAttr.manorPost == 2);
		m_Ctrl.edit.SetActiveEx(role.roleAttr.manorPost == 1);
		m_Ctrl.gift.SetActiveEx(role.roleAttr.manorPost == 1);
		// The exit button label depends on whether the role holds post 1.
		m_Ctrl.exitText.text = ((role.roleAttr.manorPost == 1L) ? LanguageUtil.GetLanguageMsgByID(70440L) : LanguageUtil.GetLanguageMsgByID(70441L));
		m_Ctrl.tenetImg.SetActive(role.roleAttr.manorPost == 1);
		InitEvent();
		// Sent after InitEvent so that the NewGuildInfo handler is registered before the reply
		// arrives.
		ClientSendProtocolMsg.SendNewGuildInfo();
	}

	private void InitEvent()
	{
		EventManager.RegSprotoEvent<SprotoType.NewGuild_NewGuildInfo.response>(NewGuildInfo);
		EventManager.RegSprotoEvent<SprotoType.NewGuild_NewGuildChangeDeclar.response>(NewGuildChangeDeclar);
		EventManager.RegSprotoEvent<SprotoType.NewGuild_NewGuildChangeDiyIcon.response>(OnNewGuildChangeDiyIcon);
		EventManager.RegSprotoEvent<SprotoType.NewGuild_NewGuildExitGuild.response>(NewGuildExitGuild);
		EventManager.RegSprotoEvent<SprotoType.NewGuild_NewGuildSetAutoRecive.response>(NewGuildSetAutoRecive);
		EventManager.OnRedPointFamily.AddEventListener(SetTishi);
		// The tenet click listener is added only for post 1, so for other posts the tenet button
		// does nothing.
		if (role.roleAttr.manorPost == 1)
		{
			m_Ctrl.tenet.onClick.AddListener(delegate
			{
				SingletonMono<GameUIManager>.Instance.OpenUI<UIFamilyManifestoScreen>(null);
			});
		}
		m_Ctrl.exit.onClick.AddListener(delegate
		{
			string languageMsgByID;
			// The confirm text depends on post 1; the exit request is sent only when the box
			// returns EResult.Yes.
			if (role.roleAttr.manorPost == 1)
			{
				languageMsgByID = LanguageUtil.GetLanguageMsgByID(70738L);
			}
			else
			{
				languageMsgByID = LanguageUtil.GetLanguageMsgByID(70454L);
			}
			SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(languageMsgByID, delegate(EResult result)
			{
				if (result == EResult.Yes)
				{
					ClientSendProtocolMsg.SendNewGuildExitGuild();
				}
			}, null, EBoxStyle.YesNo, true));
		});
		m_Ctrl.apply.onClick.AddListener(delegate
		{
			// The cached flag and post let the apply screen set up its toggle before its own list
			// request returns.
			SingletonMono<GameUIManager>.Instance.OpenUI<UIFamilyApplyScreen>(new UIFamilyApplyScreenParameter(guildAutoRecive, (int)role.roleAttr.manorPost));
		});
		m_Ctrl.edit.onClick.AddListener(delegate
		{
			SingletonMono<GameUIManager>.Instance.OpenUI<UIFamlyBadgeScreen>();
		});
		m_Ctrl.gift.onClick.AddListener(delegate
		{
			SingletonMono<GameUIManager>.Instance.OpenUI<UIFamilyGiftScreen>();
		});
	}

	private void OnNewGuildChangeDiyIcon(SprotoType.NewGuild_NewGuildChangeDiyIcon.response response)
	{
		// On success, the badge is repainted with the color stored in the shared helper by the
		// last info reply; a failed reply changes nothing.
		if (response.isOK)
		{
			SingletonTemplate<UIFamilyHelper>.Instance.SetFamlyBadgeTexture(m_Ctrl.icon, SingletonTemplate<UIFamilyHelper>.Instance.famlyBadgeColor);
		}
	}

	private void NewGuildExitGuild(SprotoType.NewGuild_NewGuildExitGuild.response response)
	{
		if (response.isOK)
		{
			// After a successful exit, the family screen opens and the family panel closes; the
			// tip text is picked by the post the role holds when the reply arrives.
			SingletonMono<GameUIManager>.Instance.OpenUI<UIFamilyScreen>(new UIFamilyScreenParameter(true, false));
			SingletonMono<GameUIManager>.Instance.CloseUI<UIFamilyPanelScreen>();
			UITool.ShowRollTipMsgBox((role.roleAttr.manorPost == 1) ? LanguageUtil.GetLanguageMsgByID(71133L) : LanguageUtil.GetLanguageMsgByID(71134L), true);
			return;
		}
		UITool.ShowRollTipMsgBox((role.roleAttr.manorPost == 1) ? LanguageUtil.GetLanguageMsgByID(71135L) : LanguageUtil.GetLanguageMsgByID(71136L), true);
	}

	private void NewGuildSetAutoRecive(SprotoType.NewGuild_NewGuildSetAutoRecive.response response)
	{
		if (response.isOK)
		{
			guildAutoRecive = response.flg;
		}
	}

	private void NewGuildInfo(SprotoType.NewGuild_NewGuildInfo.response response)
	{
		if (response != null)
		{
			m_Ctrl.familyName.text = response.guildName;
			m_Ctrl.population.text = response.guildMemberCount.ToString();
			m_Ctrl.patriarchName.text = response.guildLeaderName;
			m_Ctrl.familyID.text = "ID:" + response.guildId.ToString();
			m_Ctrl.dataTime.text = "";
			m_Ctrl.tenetText.text = response.guildDeclar;
			m_Ctrl.dataTime.text = TimeUtil.ConvertUnixTimeToString(response.guildCreateTime);
			// Stored in the shared helper so that OnNewGuildChangeDiyIcon can redraw the badge
			// later without a new info request.
			SingletonTemplate<UIFamilyHelper>.Instance.famlyBadgeColor = response.guildDiyIcon;
			SingletonTemplate<UIFamilyHelper>.Instance.SetFamlyBadgeTexture(m_Ctrl.icon, response.guildDiyIcon);
			guildAutoRecive = response.guildAutoRecive;
		}
	}

	private void NewGuildChangeDeclar(SprotoType.NewGuild_NewGuildChangeDeclar.response response)
	{
		// Any non-null reply triggers a new info request, so the tenet text is refreshed through
		// NewGuildInfo rather than from this reply.
		if (response != null)
		{
			ClientSendProtocolMsg.SendNewGuildInfo();
		}
	}

	public void SetTishi(bool show)
	{
		// Called through OnRedPointFamily to show or hide the tishi marker.
		m_Ctrl.tishi.SetActiveEx(show);
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		EventManager.UnRegSprotoEvent<SprotoType.NewGuild_NewGuildInfo.response>(NewGuildInfo);
		EventManager.UnRegSprotoEvent<SprotoType.NewGuild_NewGuildChangeDeclar.response>(NewGuildChangeDeclar);
		EventManager.UnRegSprotoEvent<SprotoType.NewGuild_NewGuildChangeDiyIcon.response>(OnNewGuildChangeDiyIcon);
		EventManager.UnRegSprotoEvent<SprotoType.NewGuild_NewGuildExitGuild.response>(NewGuildExitGuild);
		EventManager.UnRegSprotoEvent<SprotoType.NewGuild_NewGuildSetAutoRecive.response>(NewGuildSetAutoRecive);
		// Destroys the texture currently on the badge image along with the screen.
		UnityEngine.Object.Destroy(m_Ctrl.icon.texture);
		EventManager.OnRedPointFamily.RemoveListener(SetTishi);
	}
}
