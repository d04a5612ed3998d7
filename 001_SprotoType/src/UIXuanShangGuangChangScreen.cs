/*
 * Drives the bounty-market list. Tabs pick a category, arrow buttons page through results, and two
 * sort buttons choose reward order or time order. Every change goes through FSXieYi, which asks
 * the server for one page of five entries. The list is redrawn only when OnGetWtaskMarketInfo
 * receives the reply, which also sets the page count. Upload and market responses trigger a
 * refresh with the current settings, and OnDestroy removes the handlers that InitEvent registers.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using SprotoType;

/// <summary>
/// UI悬赏广场
/// </summary>
public class UIXuanShangGuangChangScreen : SubScreenBase
{
    private UIXuanShangGuangChangCtrl m_Ctrl;

    /// <summary>
    /// Entries per page; this also sets the width of each request window.
    /// </summary>
    private const int countPage = 5;
    private int page;
    private int type;//0、任务；1、任务型boss；8、采集
    /// <summary>
    /// Reward sort direction: true sends sort code 1, false sends 2.
    /// </summary>
    private bool btnBC;
    /// <summary>
    /// Time sort direction: true sends sort code 3, false sends 4.
    /// </summary>
    private bool btnSX;
    /// <summary>
    /// Starts at 0, which FSXieYi treats the same as time sorting.
    /// </summary>
    private int paixu;/// 1、报酬；2、时间

    private List<WtaskMarketInfo> wtaskMarkets = new List<WtaskMarketInfo>();
    /// <summary>
    /// Kept at 1 or more, so the page label never reads x/0 and the next-page check stays
    /// meaningful.
    /// </summary>
    private int maxPage = 1;

    public UIXuanShangGuangChangScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = this.ctrl as UIXuanShangGuangChangCtrl;
        // Draws the time-sort arrows for the initial false direction before any click.
        OnSetSX();
        InitEvent();
        InitScreen();

        // Set only after InitEvent has added the tab listeners.
        m_Ctrl.togs[0].NewIsOn = true;
    }

    private void InitEvent()
    {
        EventManager.RegSprotoEvent<NewRoleWTask_GetWtaskMarketInfo.response>(OnGetWtaskMarketInfo);
        EventManager.RegSprotoEvent<NewRoleWTask_UploadWtaskMarket.response>(OnUploadWtaskMarket);
        EventManager.RegSprotoEvent<NewRoleWTask_GetWtaskMarket.response>(OnGetWtaskMarket);

        for (int i = 0; i < m_Ctrl.togs.Count; i++)
        {
            // Copy of i, so each closure keeps its own tab index instead of the final loop value.
            int n = i;
            m_Ctrl.togs[i].onValueChanged.AddListener((v) =>
            {
                // Only the toggle turning on acts, so one tab switch sends a single request.
                if (v)
                {
                    SetMode(n);
                }
            });
        }

        // 上一页
        m_Ctrl.btnLeft.onClick.AddListener(() =>
        {
            // page stays within 0 to maxPage-1. Only a request is sent here; the display waits for
            // the response.
            if (page > 0)
            {
                page--;
                FSXieYi();
            }
        });

        // 下一页
        m_Ctrl.btnRight.onClick.AddListener(() =>
        {
            if (page < maxPage - 1)
            {
                page++;
                FSXieYi();
            }
        });

        // 跳转到委托发布界面
        m_Ctrl.btnFaBu.onClick.AddListener(() =>
        {
            ClientSendProtocolMsg.SendGetTaskInfo(); 
        });

        // 报酬排序
        m_Ctrl.btnBC.onClick.AddListener(() =>
        {
            // Reward sorting does nothing on category 0, which matches OnSetBC hiding both reward
            // arrows there.
            if(type > 0)
            {
                btnBC = !btnBC;
                paixu = 1;
                FSXieYi();
                OnSetBC();
            }
        });

        // 时限排序
        m_Ctrl.btnSX.onClick.AddListener(() =>
        {
            btnSX = !btnSX;
            paixu = 2;
            FSXieYi();
            OnSetSX();
        });
    }

    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIXuanShangGuangChangItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = onUpdateCell;
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    /// <summary>
    /// Called by the layout per cell; index addresses wtaskMarkets, which holds only the current
    /// page.
    /// </summary>
    private void onUpdateCell(SubScreenBase subScreen, int index)
    {
        (subScreen as UIXuanShangGuangChangItemScreen).Updata(wtaskMarkets[index]);
    }

    /// <summary>
    /// Maps the tab index to the category sent to the server: tabs 0 to 4 send 0, 1, 3, 2, 8. Any
    /// other index keeps the previous type. Paging restarts at 0 because the category changed.
    /// </summary>
    private void SetMode(int _num)
    {
        page = 0;
        switch (_num)
        {
            case 0:
                type = 0;
                break;
            case 1:
                type = 1;
                break;
            case 2:
                type = 3;
                break;
            case 3:
                type = 2;
                break;
            case 4:
                type = 8;
                break;
        }
        FSXieYi();
        OnSetBC();
    }

    private void SetPage()
    {
        m_Ctrl.txtPage.text = (page + 1).ToString() + "/" + maxPage;
    }

    private void OnSetBC()
    {
        // Both arrows are hidden for category 0; otherwise exactly one of the pair shows the
        // current direction.
        m_Ctrl.imgBC[0].SetActiveEx(type != 0 && btnBC);
        m_Ctrl.imgBC[1].SetActiveEx(type != 0 && !btnBC);
    }

    private void OnSetSX()
    {
        m_Ctrl.imgSX[0].SetActiveEx(btnSX);
        m_Ctrl.imgSX[1].SetActiveEx(!btnSX);
    }

    private void OnGetWtaskMarketInfo(NewRoleWTask_GetWtaskMarketInfo.response response)
    {
        // Replaces the list with the server's page; its count, not countPage, sets the number of
        // cells.
        wtaskMarkets = response.wtaskMarketInfo;

        m_Ctrl.reuseLayout.cellCount = wtaskMarkets.Count;
        m_Ctrl.reuseLayout.Rebuild(true, false, false, false);
        // allIndex is treated as the total entry count, and multiplying by 1f makes the division
        // fractional. For example, 12 entries give ceil(2.4) = 3 pages, while 0 entries give 0,
        // which is raised to 1 below.
        maxPage = Mathf.CeilToInt(response.allIndex / (countPage * 1f));
        if(maxPage <= 0)
        {
            maxPage = 1;
        }
        SetPage();
    }

    private void OnUploadWtaskMarket(NewRoleWTask_UploadWtaskMarket.response response)
    {
        FSXieYi();
    }

    private void OnGetWtaskMarket(NewRoleWTask_GetWtaskMarket.response response)
    {
        FSXieYi();
    }

    /// <summary>
    /// Requests positions 1 + page*5 through 5 + page*5, so page 0 asks for 1 to 5 and page 2 for
    /// 11 to 15. The last argument is 1 or 2 when paixu is 1, and 3 or 4 otherwise, picked by the
    /// matching direction flag.
    /// </summary>
    public void FSXieYi()
    {
        
        if (paixu == 1)
        {
            int sortType = 0;
            if (btnBC)
            {
                sortType = 1;
            }
            else
            {
                sortType = 2;
            }
            ClientSendProtocolMsg.SendGetWtaskMarketInfo(1 + page * countPage, countPage + page * countPage, type, sortType);
        }
        else
        {
            int sx = 0;
            if (btnSX)
            {
                sx = 3;
            }
            else
            {
                sx = 4;
            }
            ClientSendProtocolMsg.SendGetWtaskMarketInfo(1 + page * countPage, countPage + page * countPage, type, sx);
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.UnRegSprotoEvent<NewRoleWTask_GetWtaskMarketInfo.response>(OnGetWtaskMarketInfo);
        EventManager.UnRegSprotoEvent<NewRoleWTask_UploadWtaskMarket.response>(OnUploadWtaskMarket);
        EventManager.UnRegSprotoEvent<NewRoleWTask_GetWtaskMarket.response>(OnGetWtaskMarket);
    }
}
