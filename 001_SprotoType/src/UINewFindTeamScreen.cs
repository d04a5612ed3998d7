/*
 * Pages through far teams for a chosen map, ten per page. Map cells are built from Transfer
 * configs that have farTeam set. Picking a map resets paging and calls FS, which hides the team
 * list and requests the current page's range. OnGetFarTeam stores the teams, derives maxPage from
 * maxIndex and shows the list, requesting again if the current page is past the new end. The arrow
 * buttons keep page within 1..maxPage, and they and the refresh button call FS.
 */
using System.Collections.Generic;
using SprotoType;
using UnityEngine;

public class UINewFindTeamScreen : SubScreenBase
{
    private UINewFindTeamCtrl m_Ctrl;

    private int mapId;

    /// <summary>
    /// Null until the first OnGetFarTeam reply fills it.
    /// </summary>
    private List<NewRole_GetFarTeam.response.teamsInfos> teamsInfo;
    private List<long> m_MapIdList = new List<long>();

    /// <summary>
    /// One-based page number, kept within 1..maxPage.
    /// </summary>
    private int page = 1;
    private int maxPage = 1;
    public UINewFindTeamScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewFindTeamCtrl;
        InitEvent();
        InitScreen();
        
    }


    private void InitEvent()
    {
        EventManager.OnSelectAddress.AddEventListener(OnSelectAddress);
        EventManager.RegSprotoEvent<NewRole_GetFarTeam.response>(OnGetFarTeam);

        m_Ctrl.btnLeft.onClick.AddListener(() =>
        {
            if(page > 1)
            {
                page --;
                FS();
            }
        });

        m_Ctrl.btnRight.onClick.AddListener(() =>
        {
            if(page < maxPage)
            {
                page ++;
                FS();
            }
        });

        m_Ctrl.btnShuax.onClick.AddListener(() =>
        {
            FS();
        });
    }



    private void InitScreen()
    {
        m_Ctrl.txtPage.text = page + "/" + maxPage;
        var configs = Common.m_Configs.Transfer;
        for (int i = 0; i < configs.Count; i++)
        {
            if (configs[i].farTeam)
            {
                m_MapIdList.Add(configs[i].ID);
            }
        }

        m_Ctrl.reuseMap.cellScreenBase = typeof(UINewFindTeamMapScreen);
        m_Ctrl.reuseMap.onUpdateCell = OnUpdateMap;
        m_Ctrl.reuseMap.cellCount = m_MapIdList.Count;

        m_Ctrl.reuseTeam.cellScreenBase = typeof(UINewFindTeamItemScreen);
        m_Ctrl.reuseTeam.onUpdateCell = OnUpdateTeam;
        m_Ctrl.reuseTeam.cellCount = 0;
    }

    private void OnUpdateMap(SubScreenBase subScreen,int index)
    {
        var screen = subScreen as UINewFindTeamMapScreen;
        screen.Updata((int)m_MapIdList[index]);
    }


    private void OnUpdateTeam(SubScreenBase subScreen,int index)
    {
        var screen = subScreen as UINewFindTeamItemScreen;
        // mapId is the current selection, passed to each cell for its join request.
        screen.Updata(teamsInfo[index],mapId);
    }

    private void OnSelectAddress(int _mapId)
    {
        // A new map starts at page 1, with maxPage 1 until the reply gives the real count.
        mapId = _mapId;
        page = 1;
        maxPage = 1;
        FS();
    }


    private void OnGetFarTeam(NewRole_GetFarTeam.response response)
    {
        teamsInfo = response.teamsInfo;

        // maxIndex is rounded up to pages of ten, so 23 gives 3. A result of zero is raised to 1,
        // so the label never reads 1/0.
        maxPage = (int)Mathf.Ceil(response.maxIndex / 10.0f);
        if(maxPage == 0)
        {
            maxPage = 1;
        }
        // If the page no longer exists, paging jumps to the last page and requests again instead
        // of showing this reply.
        if(page > maxPage)
        {
            page = maxPage;
            FS();
            return;
        }

        m_Ctrl.reuseTeam.SetActiveEx(true);
        m_Ctrl.reuseTeam.cellCount = teamsInfo.Count;
        m_Ctrl.reuseTeam.Rebuild(true);
        m_Ctrl.txtPage.text = page + "/" + maxPage;
    }


    void FS()
    {
       // The list stays hidden until OnGetFarTeam shows it again.
       m_Ctrl.reuseTeam.SetActiveEx(false);
       m_Ctrl.txtPage.text = page + "/" + maxPage;
        // Sends a one-based start and end for ten entries, so page 3 sends 21 and 30.
        ClientSendProtocolMsg.SendGetFarTeam(1 + (page - 1) * 10,10 + (page - 1) * 10 , mapId);
    }


    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.UnRegSprotoEvent<NewRole_GetFarTeam.response>(OnGetFarTeam);
        EventManager.OnSelectAddress.RemoveListener(OnSelectAddress);
    }
}
