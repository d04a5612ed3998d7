/*
 * Log screen listing my bounty records in two tabs, published and accepted. Switching tabs
 * requests the whole record list from the server; the matching response stores it, computes the
 * page count and draws page 1. Paging is then done locally by slicing that list five entries at a
 * time. A reply for the tab no longer selected is dropped by the type check.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using SprotoType;


/// <summary>
/// 悬赏广场-日志
/// </summary>
public class UIXuanShangLogScreen : SubScreenBase
{
    private UIXuanShangLogCtrl m_Ctrl;

    private const int pageCount = 5;
    private int page;
    /// <summary>
    /// Stays 0 until a tab turns on; then 1 for published and 2 for accepted. It is also passed to
    /// each row.
    /// </summary>
    private int type = 0;
    private int maxPage = 1;

    private List<WtaskMarketInfo> wtaskMarkets = new List<WtaskMarketInfo>();

    public UIXuanShangLogScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = this.ctrl as UIXuanShangLogCtrl;
        InitEvent();
        InitScreen();
        // Set only after InitEvent has added the tab listeners.
        m_Ctrl.tog1.NewIsOn = true;
    }

    private void InitEvent()
    {
        EventManager.RegSprotoEvent<NewRoleWTask_GetMyHelpWtaskUpRecord.response>(OnGetMyHelpWtaskUpRecord);
        EventManager.RegSprotoEvent<NewRoleWTask_GetMyHelpWtaskDoRecord.response>(OnGetMyHelpWtaskDoRecord);

        // 我发布的记录
        m_Ctrl.tog1.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                // Reset before the request, so the reply is drawn from the first page.
                page = 0;
                SetMode(1);
            }
        });

        // 我承接的记录
        m_Ctrl.tog2.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                page = 0;
                SetMode(2);
            }
        });

        // 上一页
        m_Ctrl.btnLeft.onClick.AddListener(() =>
        {
            if (page > 0)
            {
                page--;
                // Paging here sends no request; it only redraws a different slice of the stored
                // list.
                SetPage();
            }
        });

        // 下一页
        m_Ctrl.btnRight.onClick.AddListener(() =>
        {
            if (page < maxPage - 1)
            {
                page++;
                SetPage();
            }
        });

        // 跳转到委托发布界面
        m_Ctrl.btnFabu.onClick.AddListener(() =>
        {
            ClientSendProtocolMsg.SendGetTaskInfo();
        });
    }

    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIXuanShangLogItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = onUpdateCell;
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    private void SetMode(int mode)
    {
        type = mode;
        // 按钮显示设置
        m_Ctrl.txts[0].SetActiveEx(mode == 1);
        m_Ctrl.txts[1].SetActiveEx(mode == 2);

        switch (mode)
        {
            case 1:
                ClientSendProtocolMsg.SendGetMyHelpWtaskUpRecord();
                break;
            case 2:
                ClientSendProtocolMsg.SendGetMyHelpWtaskDoRecord();
                break;
        }
    }

    /// <summary>
    /// index is the position within the page; adding page*pageCount maps it into the whole list, so
    /// page 2, index 3 reads element 13.
    /// </summary>
    private void onUpdateCell(SubScreenBase subScreen, int index)
    {
        (subScreen as UIXuanShangLogItemScreen).Updata(wtaskMarkets[index + page * pageCount], type);
    }

    /// <summary>
    /// 设置当前页数
    /// </summary>
    private void SetPage()
    {
        // 每页显示指定数量的信息
        if (page < maxPage - 1)
        {
            // Every page but the last holds five cells.
            m_Ctrl.reuseLayout.cellCount = pageCount;
        }
        else
        {
            // The last page holds the remainder: 12 records give pages of 5, 5 and 2. With no
            // records the single page gets 0 cells.
            m_Ctrl.reuseLayout.cellCount = wtaskMarkets.Count - page * pageCount;
        }

        m_Ctrl.reuseLayout.Rebuild(true, false, false, false);
        m_Ctrl.txtPage.text = (page + 1) + "/" + maxPage;
    }

    private void OnGetMyHelpWtaskUpRecord(NewRoleWTask_GetMyHelpWtaskUpRecord.response response)
    {
        // Ignores the reply if the published tab is no longer selected.
        if (type != 1)
            return;

        wtaskMarkets = response.list;
        // Float division lets the ceiling work: 12 records give 3 pages, while 0 records give 0,
        // which is lifted to 1 below.
        maxPage = Mathf.CeilToInt(wtaskMarkets.Count / (pageCount * 1f));

        if (maxPage <= 0) maxPage = 1;

        SetPage();
    }

    private void OnGetMyHelpWtaskDoRecord(NewRoleWTask_GetMyHelpWtaskDoRecord.response response)
    {
        // Ignores the reply if the accepted tab is no longer selected.
        if (type != 2)
            return;

        wtaskMarkets = response.list;
        maxPage = Mathf.CeilToInt(wtaskMarkets.Count / (pageCount * 1f));

        if (maxPage <= 0) maxPage = 1;

        SetPage();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.UnRegSprotoEvent<NewRoleWTask_GetMyHelpWtaskUpRecord.response>(OnGetMyHelpWtaskUpRecord);
        EventManager.UnRegSprotoEvent<NewRoleWTask_GetMyHelpWtaskDoRecord.response>(OnGetMyHelpWtaskDoRecord);
    }
}
