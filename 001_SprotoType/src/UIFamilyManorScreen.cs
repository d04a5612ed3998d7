/*
 * Shows the manor list as a sub-panel inside another screen, in the same way as
 * UIFamilyManorPanelScreen. On init it registers for the manor info response, starts with no cells
 * and requests the data. Each response replaces manorList and rebuilds the layout. Updata rebuilds
 * without new data, and OnDestroy drops the registration.
 */
using Data;
using SprotoType;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine.UI;

public class UIFamilyManorScreen : SubScreenBase
{
    UIFamilyManorCtrl m_Ctrl;
    //莊園列表
    private Dictionary<long, NewGuildManorListInfo> manorList = new Dictionary<long, NewGuildManorListInfo>();

    public UIFamilyManorScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
	{
	}

	protected override void OnInit()
	{
		base.OnInit();
		m_Ctrl = ctrl as UIFamilyManorCtrl;
		// Registered before the request is sent, so the reply is not missed.
		EventManager.RegSprotoEvent<NewGuild_NewGuildManorInfo.response>(NewGuildManorInfo);

		InitScreen();
		ClientSendProtocolMsg.SendNewGuildManorInfo();
	}

	#region 初始化
	/// <summary>
	/// 初始化
	/// </summary>
	private void InitScreen()
	{
		m_Ctrl.reuseLayout.cellScreenBase = typeof(UIFamilyManorItemScreen);
		m_Ctrl.reuseLayout.onUpdateCell = OnUpdateFindItem;
		m_Ctrl.reuseLayout.cellCount = 0;
	}

	private void OnUpdateFindItem(SubScreenBase subScreenBase, int index)
	{
		(subScreenBase as UIFamilyManorItemScreen).Updata(manorList.ElementAt(index).Value, manorList.ElementAt(index).Key);
	}
	#endregion

	#region 刷新
	private void NewGuildManorInfo(NewGuild_NewGuildManorInfo.response response)
	{
		if (response != null)
		{
			manorList.Clear();
			manorList = response.manorList;
			m_Ctrl.reuseLayout.cellCount = manorList.Count;
			m_Ctrl.reuseLayout.Rebuild(true);
		}
	}

	/// <summary>
	/// Rebuilds with false, reusing the current manorList and cell count.
	/// </summary>
	public void Updata()
	{
		m_Ctrl.reuseLayout.Rebuild(false);
	}
	#endregion
	protected override void OnDestroy()
	{
		base.OnDestroy();

		EventManager.UnRegSprotoEvent<NewGuild_NewGuildManorInfo.response>(NewGuildManorInfo);
	}
}
