/*
 * Fills the right panel of the battle report with the MVP role preview, the winning guild and a
 * list of all guilds sorted by member count. OnInit points the reusable layout at
 * UINewspaperRightItemScreen cells with a count of zero, so the layout is ready before any data
 * arrives. The parent screen then calls SetMvpInfo, ShowGuildInfo and ShowWinGuildInfo with each
 * newspaper response. The guild list is kept in a field because OnUpdateCell reads it by index
 * whenever the layout builds a cell, which happens after ShowGuildInfo has returned.
 */
using System.Collections.Generic;
using Data;
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.UI;


public class UINewspaperRightScreen : SubScreenBase
{
    private UINewspaperRightCtrl m_Ctrl;

    public UINewspaperRightScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewspaperRightCtrl;
        InitEvent();
        InitScreen();

    }

    /// <summary>
    /// A null mvpInfo empties the three labels and hides the preview image instead of showing a
    /// role.
    /// </summary>
    public void SetMvpInfo(Other_GetManorFightNewspaper.response.MvpInfo mvpInfo)
    {
        if (mvpInfo != null)
        {
            // The role under the "MVPRole" key is hidden before it is shown again under the same
            // key. OnDestroy hides that same key.
            SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("MVPRole");
            SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage("MVPRole", m_Ctrl.raw, mvpInfo.mvpImageId,
                mvpInfo.mvpRideImageId, 1, 3, 0, 0, 0, true, 1.3f,
                EUnityLayer.NewUiRole);
            m_Ctrl.txtRoleName.text = mvpInfo.mvpName;
            m_Ctrl.txtFamilyName.text = mvpInfo.mvpGuildName;
            m_Ctrl.txtWin.text = mvpInfo.mvpWinNum.ToString();
            m_Ctrl.raw.SetActiveEx(true);
        }
        else
        {
            m_Ctrl.txtRoleName.text = "";
            m_Ctrl.txtFamilyName.text = "";
            m_Ctrl.txtWin.text = "";
            m_Ctrl.raw.SetActiveEx(false);
        }
    }

    /// <summary>
    /// Sorted copy of the last guild dictionary. OnUpdateCell indexes it, so its count must match
    /// the layout's cellCount.
    /// </summary>
    private List<Other_GetManorFightNewspaper.response.guildInfo> guildInfos =
        new List<Other_GetManorFightNewspaper.response.guildInfo>();

    public void ShowGuildInfo(Dictionary<long, Other_GetManorFightNewspaper.response.guildInfo> _guildInfos)
    {
        guildInfos.Clear();
        guildInfos.AddRange(_guildInfos.Values);
        // Sorts by guildAllRoleNum, largest first: counts 5, 12 and 8 give the order 12, 8, 5.
        guildInfos.Sort((a, b) => b.guildAllRoleNum.CompareTo(a.guildAllRoleNum));
        // cellCount is taken from the same list before Rebuild, so every cell index the layout
        // builds falls inside guildInfos.
        m_Ctrl.reuseLayout.cellCount = guildInfos.Count;
        m_Ctrl.reuseLayout.Rebuild(true, false, false, false);
    }

    public void ShowWinGuildInfo(Other_GetManorFightNewspaper.response.WinGuildInfo winGuildInfo)
    {
        if (winGuildInfo != null)
        {
            m_Ctrl.txtFamilyNum.text = winGuildInfo.winGuildRoleNum.ToString();
            m_Ctrl.txtOccupyFamilyName.text = winGuildInfo.winGuildName;
            m_Ctrl.txtShaikh.text = winGuildInfo.winGuilderName;
            m_Ctrl.txtOccupyNum.text = winGuildInfo.winGuildWinNum.ToString();
            SingletonTemplate<UIFamilyHelper>.Instance.SetFamlyBadgeTexture(m_Ctrl.rawFamily,winGuildInfo.winGuildDiyIcon);
        }
        else
        {
            // With no winning guild the four labels are emptied, and the badge texture on
            // rawFamily is left as it was.
            m_Ctrl.txtFamilyNum.text = "";
            m_Ctrl.txtOccupyFamilyName.text = "";
            m_Ctrl.txtShaikh.text = "";
            m_Ctrl.txtOccupyNum.text = "";
        }
    }


    private void InitEvent()
    {
    }

    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UINewspaperRightItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdateCell;
        m_Ctrl.reuseLayout.cellCount = 0;

    }

    private void OnUpdateCell(SubScreenBase subScreen, int index)
    {
        (subScreen as UINewspaperRightItemScreen).Updata(guildInfos[index]);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("MVPRole");
    }
}
