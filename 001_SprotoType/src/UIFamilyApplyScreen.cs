/*
 * Lists pending applications to the family and lets the user accept or refuse them one at a time
 * or all at once, or switch auto-accept. OnLoadSuccessed binds the controls and applies skin
 * sprites. OnInit then sets the toggle from the parameter, prepares an empty list, registers the
 * handlers and requests the applications. Each apply-in-guild reply triggers a new list request,
 * and each list reply replaces newGuilds and rebuilds the rows, so the list refreshes after every
 * accept or refuse. OnClose unregisters the Sproto handlers.
 */
using System.Collections.Generic;

public class UIFamilyApplyScreen : ScreenBase
{
	private UIFamilyApplyCtrl m_Ctrl;

	private UIFamilyApplyScreenParameter m_Param;

	/// <summary>
	/// Backs the row callback by index, so reuseLayout.cellCount must match its Count.
	/// </summary>
	private List<SprotoType.NewGuildApplyListInfo> newGuilds = new List<SprotoType.NewGuildApplyListInfo>();

	public UIFamilyApplyScreen(ScreenParameter parameter)
		: base("UIFamilyApply", parameter)
	{
	}

	protected override void OnLoadSuccessed()
	{
		base.OnLoadSuccessed();
		m_Ctrl = ctrl as UIFamilyApplyCtrl;
		// OnInit uses m_Ctrl without assigning it, so it relies on this load step running first.
		OnHuanPi();
	}

	/// <summary>
	/// Assigns sprites to image slots 0 through 16, so huanPi.images needs at least 17 entries.
	/// </summary>
	private void OnHuanPi()
	{
		m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg7");
		m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
		m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "img_hengtiao");
		m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "renwutu");
		m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "img_changtiao-di2");
		m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_paiming-1");
		m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_paiming-2");
		m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_paiming-3");
		m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big2");
		m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
		m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big2");
		m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big1");
		m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "img_aoxian-zhongse1");
		m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "btn_67");
		m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "img_aoxian-green");
		m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "btn_67");
		m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_chongwu_zhuangshi");
	}

	protected override void OnInit()
	{
		base.OnInit();
		m_Param = param as UIFamilyApplyScreenParameter;
		// The auto-accept toggle is shown only for post 1.
		m_Ctrl.toggle.SetActiveEx(m_Param.manorPost == 1);
		// Set before InitEvent adds the onValueChanged listener, so the initial state does not
		// send a set-auto-receive request.
		m_Ctrl.toggle.IsOn = m_Param.guildAutoRecive;
		InitScreen();
		InitEvent();
		// Sent after the handlers are registered so that the list reply is received.
		ClientSendProtocolMsg.SendNewGuildApplyList();
	}

	private void InitEvent()
	{
		RegisterScreenClose(m_Ctrl.btnClose);
		EventManager.RegSprotoEvent<SprotoType.NewGuild_NewGuildApplyList.response>(NewGuildApplyList);
		EventManager.RegSprotoEvent<SprotoType.NewGuild_NewGuildSetAutoRecive.response>(NewGuildSetAutoRecive);
		EventManager.RegSprotoEvent<SprotoType.NewGuild_NewGuildApplyInGuild.response>(NewGuildApplyInGuild);
		m_Ctrl.consent.onClick.AddListener(delegate
		{
			// Bulk buttons send rid 0 with code 3 (consent) or 2 (refuse), unlike the per-row
			// codes 1 and 0; nothing is sent while the list is empty.
			if (newGuilds.Count > 0)
			{
				ClientSendProtocolMsg.SendNewGuildApplyInGuild(0L, 3L);
			}
		});
		m_Ctrl.refuse.onClick.AddListener(delegate
		{
			if (newGuilds.Count > 0)
			{
				ClientSendProtocolMsg.SendNewGuildApplyInGuild(0L, 2L);
			}
		});
		m_Ctrl.toggle.onValueChanged.AddListener(delegate(bool v)
		{
			// Each toggle change asks the server to set auto-accept; the approval marker changes
			// only when the reply arrives.
			ClientSendProtocolMsg.SendNewGuildSetAutoRecive(v);
		});
	}

	private void InitScreen()
	{
		m_Ctrl.reuseLayout.cellScreenBase = typeof(UIFamilyApplyItemScreen);
		m_Ctrl.reuseLayout.onUpdateCell = OnUpdateFindItem;
		// Starts at zero cells so the row callback does not index newGuilds before the first list
		// reply.
		m_Ctrl.reuseLayout.cellCount = 0;
	}

	/// <summary>
	/// The layout passes a 0-based cell index below cellCount, which is set from newGuilds.Count.
	/// </summary>
	private void OnUpdateFindItem(SubScreenBase subScreenBase, int index)
	{
		(subScreenBase as UIFamilyApplyItemScreen).Updata(newGuilds[index], index);
	}

	private void NewGuildApplyList(SprotoType.NewGuild_NewGuildApplyList.response response)
	{
		if (response != null)
		{
			// The old list is emptied, then the field takes response.applyList itself, so
			// cellCount follows the new list.
			newGuilds.Clear();
			newGuilds = response.applyList;
			m_Ctrl.reuseLayout.cellCount = newGuilds.Count;
			m_Ctrl.reuseLayout.Rebuild(true, false, false, false);
		}
	}

	private void NewGuildSetAutoRecive(SprotoType.NewGuild_NewGuildSetAutoRecive.response response)
	{
		if (response == null)
		{
			return;
		}
		// Turning auto-accept on also bulk-accepts any applications already listed (code 3) and
		// shows the approval marker; turning it off only hides the marker.
		if (response.flg)
		{
			if (newGuilds.Count > 0)
			{
				ClientSendProtocolMsg.SendNewGuildApplyInGuild(0L, 3L);
			}
			m_Ctrl.approval.SetActive(true);
		}
		else
		{
			m_Ctrl.approval.SetActive(false);
		}
	}

	private void NewGuildApplyInGuild(SprotoType.NewGuild_NewGuildApplyInGuild.response response)
	{
		// Any non-null reply, successful or not, re-requests the list so the rows reflect the
		// server's state.
		if (response != null)
		{
			ClientSendProtocolMsg.SendNewGuildApplyList();
		}
	}

	protected override void OnClose()
	{
		base.OnClose();
		EventManager.UnRegSprotoEvent<SprotoType.NewGuild_NewGuildApplyList.response>(NewGuildApplyList);
		EventManager.UnRegSprotoEvent<SprotoType.NewGuild_NewGuildSetAutoRecive.response>(NewGuildSetAutoRecive);
		EventManager.UnRegSprotoEvent<SprotoType.NewGuild_NewGuildApplyInGuild.response>(NewGuildApplyInGuild);
	}
}
