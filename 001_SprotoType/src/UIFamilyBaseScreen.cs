/*
 * Shows family members sorted by active days, with an online count, and refreshes after post
 * changes or handled applications. Members are requested in pages of ten. Each member-list reply
 * is stored under the current page in guilds. newGuilds is then rebuilt by joining all stored
 * pages, sorted by the sort flag, and the layout is rebuilt. The sort button re-sorts the cached
 * list without a request. Clicking any member other than the logged-in role opens a function
 * screen. OnDestroy unregisters the handlers and the click listener.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIFamilyBaseScreen : SubScreenBase
{
	private UIFamilyBaseCtrl m_Ctrl;

	private int allNum;

	private List<SprotoType.NewGuildMemberInfo> newGuilds = new List<SprotoType.NewGuildMemberInfo>();

	/// <summary>
	/// Maps a 1-based page number to that page's members; newGuilds is always rebuilt from all
	/// entries here.
	/// </summary>
	private Dictionary<int, List<SprotoType.NewGuildMemberInfo>> guilds = new Dictionary<int, List<SprotoType.NewGuildMemberInfo>>();

	/// <summary>
	/// Current 1-based page; it sets the requested rank range and the key for the reply in guilds.
	/// </summary>
	private int index = 1;

	/// <summary>
	/// true sorts by activeDay ascending with imgSort[0] shown; false sorts descending with
	/// imgSort[1] shown.
	/// </summary>
	private bool sort = true;

	public UIFamilyBaseScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
		: base(_ctrl, parameter)
	{
	}

	protected override void OnInit()
	{
		base.OnInit();
		m_Ctrl = ctrl as UIFamilyBaseCtrl;
		InitScreen();
		InitEvent();
		index = 1;
		// Page 1 requests ranks (1-1)*10+1 = 1 through 1*10 = 10; page 2 would request 11 through
		// 20.
		ClientSendProtocolMsg.SendNewGuildMemberList((index - 1) * 10 + 1, index * 10);
		ClientSendProtocolMsg.SendNewGuildGetOnlineCount();
	}

	private void InitEvent()
	{
		EventManager.RegSprotoEvent<SprotoType.NewGuild_NewGuildMemberList.response>(NewGuildMemberList);
		EventManager.RegSprotoEvent<SprotoType.NewGuild_NewGuildGetOnlineCount.response>(NewGuildGetOnlineCount);
		EventManager.RegSprotoEvent<SprotoType.NewGuild_NewGuildChangePost.response>(NewGuildChangePost);
		EventManager.RegSprotoEvent<SprotoType.NewGuild_NewGuildApplyInGuild.response>(NewGuildApplyInGuild);
		EventManager.OnFamilyBaseClickItem.AddEventListener(OnFamilyBaseClickItem);
		m_Ctrl.top.onClick.AddListener(delegate
		{
			SingletonMono<GameUIManager>.Instance.OpenUI<UIFamilyScreen>(new UIFamilyScreenParameter(false, false));
		});
		m_Ctrl.btnvideo.onClick.AddListener(delegate
		{
			SingletonMono<GameUIManager>.Instance.OpenUI<UIFamilyVideoScreen>();
		});
		m_Ctrl.btnSort.onClick.AddListener(delegate
		{
			// Flips the direction and re-sorts the cached list in place, then rebuilds without a
			// server request.
			sort = !sort;
			if (sort)
			{
				m_Ctrl.imgSort[0].SetActiveEx(true);
				m_Ctrl.imgSort[1].SetActiveEx(false);
				newGuilds.Sort((SprotoType.NewGuildMemberInfo a, SprotoType.NewGuildMemberInfo b) => a.activeDay.CompareTo(b.activeDay));
			}
			else
			{
				m_Ctrl.imgSort[0].SetActiveEx(false);
				m_Ctrl.imgSort[1].SetActiveEx(true);
				newGuilds.Sort((SprotoType.NewGuildMemberInfo a, SprotoType.NewGuildMemberInfo b) => b.activeDay.CompareTo(a.activeDay));
			}
			m_Ctrl.reuseLayout.Rebuild(true, false, false, false);
		});
	}

	private void InitScreen()
	{
		m_Ctrl.reuseLayout.cellScreenBase = typeof(CreateFamilyItemScreen);
		m_Ctrl.reuseLayout.onUpdateCell = OnUpdateFindItem;
		m_Ctrl.reuseLayout.cellCount = 0;
	}

	private void OnUpdateFindItem(SubScreenBase subScreenBase, int index)
	{
		(subScreenBase as CreateFamilyItemScreen).UpdataItem(newGuilds[index]);
	}

	private void NewGuildMemberList(SprotoType.NewGuild_NewGuildMemberList.response response)
	{
		if (response == null)
		{
			return;
		}
		allNum = (int)response.allNum;
		newGuilds.Clear();
		// Replacing the page entry means that re-requesting the same page overwrites its members
		// instead of duplicating them.
		if (guilds.ContainsKey(index))
		{
			guilds[index] = response.memberList;
		}
		else
		{
			guilds.Add(index, response.memberList);
		}
		foreach (KeyValuePair<int, List<SprotoType.NewGuildMemberInfo>> guild in guilds)
		{
			// Null or empty pages are skipped, so a page with no members adds no rows.
			if (guild.Value == null || guild.Value.Count <= 0)
			{
				continue;
			}
			foreach (SprotoType.NewGuildMemberInfo item in guild.Value)
			{
				newGuilds.Add(item);
			}
		}
		// Set before sorting; sorting does not change the count, so the cells still match
		// newGuilds.
		m_Ctrl.reuseLayout.cellCount = newGuilds.Count;
		if (sort)
		{
			m_Ctrl.imgSort[0].SetActiveEx(true);
			m_Ctrl.imgSort[1].SetActiveEx(false);
			newGuilds.Sort((SprotoType.NewGuildMemberInfo a, SprotoType.NewGuildMemberInfo b) => a.activeDay.CompareTo(b.activeDay));
		}
		else
		{
			m_Ctrl.imgSort[0].SetActiveEx(false);
			m_Ctrl.imgSort[1].SetActiveEx(true);
			newGuilds.Sort((SprotoType.NewGuildMemberInfo a, SprotoType.NewGuildMemberInfo b) => b.activeDay.CompareTo(a.activeDay));
		}
		m_Ctrl.reuseLayout.Rebuild(true, false, false, false);
	}

	private void NewGuildGetOnlineCount(SprotoType.NewGuild_NewGuildGetOnlineCount.response response)
	{
		if (response != null)
		{
			// Message 70453 is formatted with the online count from the reply.
			m_Ctrl.onLine.text = LanguageUtil.GetLanguageMsgByID(70453L, response.num);
		}
	}

	private void NewGuildChangePost(SprotoType.NewGuild_NewGuildChangePost.response response)
	{
		if (response != null)
		{
			// After a post change, the current page and online count are requested again so rows
			// show the new posts.
			ClientSendProtocolMsg.SendNewGuildMemberList((index - 1) * 10 + 1, index * 10);
			ClientSendProtocolMsg.SendNewGuildGetOnlineCount();
		}
	}

	private void NewGuildApplyInGuild(SprotoType.NewGuild_NewGuildApplyInGuild.response response)
	{
		if (response != null)
		{
			// A handled application can change membership, so the current page and online count
			// are refreshed.
			ClientSendProtocolMsg.SendNewGuildMemberList((index - 1) * 10 + 1, index * 10);
			ClientSendProtocolMsg.SendNewGuildGetOnlineCount();
		}
	}

	private void OnFamilyBaseClickItem(SprotoType.NewGuildMemberInfo info, GameObject _obj)
	{
		// Clicks on the logged-in role's own row are ignored.
		if (info.rid != Role.curLoginRid)
		{
			SingletonMono<GameUIManager>.Instance.OpenUI<UIFamilyFunctionScreen>(new UIFamilyFunctionScreenParameter(info, _obj));
		}
	}

	/// <summary>
	/// Linear search by rid; returns the 0-based position in newGuilds, or -1 when the list is
	/// empty or no member matches.
	/// </summary>
	private int IndexOfMember(SprotoType.NewGuildMemberInfo info)
	{
		if (newGuilds != null && newGuilds.Count > 0)
		{
			for (int i = 0; i < newGuilds.Count; i++)
			{
				if (newGuilds[i].rid == info.rid)
				{
					return i;
				}
			}
		}
		return -1;
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		EventManager.UnRegSprotoEvent<SprotoType.NewGuild_NewGuildMemberList.response>(NewGuildMemberList);
		EventManager.UnRegSprotoEvent<SprotoType.NewGuild_NewGuildGetOnlineCount.response>(NewGuildGetOnlineCount);
		EventManager.UnRegSprotoEvent<SprotoType.NewGuild_NewGuildChangePost.response>(NewGuildChangePost);
		EventManager.UnRegSprotoEvent<SprotoType.NewGuild_NewGuildApplyInGuild.response>(NewGuildApplyInGuild);
		EventManager.OnFamilyBaseClickItem.RemoveListener(OnFamilyBaseClickItem);
	}
}
