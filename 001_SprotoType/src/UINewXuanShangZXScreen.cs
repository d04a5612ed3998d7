/*
 * Shows one server-fetched page of market tasks and lets the user page and re-sort them. FSXieYi
 * requests the current page range with a sort code and modeId. The GetTaskFromMarket reply stores
 * the list, sizes the reusable layout, recomputes maxPage and updates the page label, and the
 * layout then calls OnUpdate for each row. Button clicks and finish-task replies change page or
 * sort state and resend the request.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// 新悬赏窗口类，继承自基础窗口类
/// </summary>
public class UINewXuanShangZXScreen : SubScreenBase
{
    // 窗口控制器
    private UINewXuanShangZXCtrl m_Ctrl;
    /// <summary>
    /// OnGetTaskFromMarket computes maxPage with a literal 8 rather than this constant.
    /// </summary>
    private const int countPage = 8;//每页的数量
    /// <summary>
    /// Zero-based; the label shows page + 1.
    /// </summary>
    private int page;//页数
    // 任务类型
    private int type;
    /// <summary>
    /// 1从低到高，2玉壁悬赏
    /// </summary>
    private bool btnBC;
    // 排序按钮B的状态
    private bool btnSX;
    private int maxPage = 1;
    /// <summary>
    /// Any value other than 1, including the initial 0, makes FSXieYi send the btnSX codes 3 or 4.
    /// </summary>
    private int paixu;//1是币，2是时间

    List<SprotoType.WtaskMarketInfo> wtaskMarkets = new List<SprotoType.WtaskMarketInfo>();
    List<SprotoType.roleTaskMarketInfo> roleTasks = new List<SprotoType.roleTaskMarketInfo>();
    long modeId;
    public UINewXuanShangZXScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewXuanShangZXCtrl;

        InitEvent();
        InitScreen();
    }

    void InitEvent()
    {
        
        EventManager.RegSprotoEvent<SprotoType.RoleTaskWTask_GetTaskFromMarket.response>(OnGetTaskFromMarket);
        EventManager.RegSprotoEvent<SprotoType.RoleTaskWTask_finishWTRoleTaskToMarket.response>(OnfinishWTRoleTaskToMarket);
        //左侧按钮事件
        m_Ctrl.btnLeft.onClick.AddListener(() =>
        {
            if (page > 0)
            {
                page--;
                FSXieYi(modeId);
            }
        });
        //右侧按钮事件
        m_Ctrl.btnRight.onClick.AddListener(() =>
        {
            // maxPage is at least 1, so with a single page this button does nothing.
            if (page < maxPage - 1)
            {
                page++;
                FSXieYi(modeId);
            }
        });
        //发布按钮事件
        m_Ctrl.btnFaBu.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UINewFaBuXuanShangScreen>();
        });
        m_Ctrl.btnBC.onClick.AddListener(() =>
        {
            if (type > 0)
            {
                btnBC = !btnBC;
                // Selects sort mode 1, so FSXieYi sends code 1 or 2 from btnBC; the current page
                // is kept.
                paixu = 1;
                FSXieYi(modeId);
                OnSetBC();
            }
        });
    }

    void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UINewXuanShangZXItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdate;
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    void OnUpdate(SubScreenBase subScreen, int index)
    {
        (subScreen as UINewXuanShangZXItemScreen).Updata(roleTasks[index]);
    }

    /// <summary>
    /// Range is one-based and inclusive: page 2 asks for entries 17 to 24 (1 + 2*8 through 8 +
    /// 2*8).
    /// </summary>
    public void FSXieYi(long _modeId)
    {
        modeId = _modeId;
        int tpye = 0;
        if (paixu == 1)
        {
            tpye = 0;
            if (btnBC) tpye = 1;
            else tpye = 2;
            ClientSendProtocolMsg.SendGetTaskFromMarket(1 + page * countPage, countPage + page * countPage, type, tpye, modeId);
        }
        else
        {
            tpye = 0;
            if (btnSX) tpye = 3;
            else tpye = 4;
            ClientSendProtocolMsg.SendGetTaskFromMarket(1 + page * countPage, countPage + page * countPage, type, tpye, modeId);
        }
    }
    void OnSetBC()
    {
        // Index 0 shows when btnBC is set and index 1 when it is clear; both hide while type is 0.
        m_Ctrl.imgBC[0].SetActiveEx((type != 0 && btnBC));
        m_Ctrl.imgBC[1].SetActiveEx((type != 0 && !btnBC));
    }
    void OnGetTaskFromMarket(SprotoType.RoleTaskWTask_GetTaskFromMarket.response response)
    {
        // A missing list becomes empty, so cellCount is 0 and OnUpdate never
        // indexes into it.
        roleTasks = response.list;
        if (roleTasks == null)
        {
            roleTasks = new List<SprotoType.roleTaskMarketInfo>();
        }
        m_Ctrl.reuseLayout.cellCount = roleTasks.Count;
        m_Ctrl.reuseLayout.Rebuild(true, false, false, false);

        // allIndex is taken as the total entry count: 17 gives ceil(2.125) = 3 pages, and 0 gives
        // 0, raised to 1 so the label reads 1/1.
        maxPage = (int)Mathf.Ceil(response.allIndex / 8f);//每页8个
        if (maxPage <= 0) maxPage = 1;

        SetPage();
    }

    void SetPage()
    {
        m_Ctrl.txtPage.text = (page + 1).ToString() + "/" + maxPage;
    }

    void OnfinishWTRoleTaskToMarket(SprotoType.RoleTaskWTask_finishWTRoleTaskToMarket.response response)
    {
        // With more than one row, the same page is refetched; otherwise a later page steps back
        // one first, so the request does not land past the remaining entries.
        if (roleTasks.Count > 1)
        {
            FSXieYi(modeId);
            return;
        }
        else if (page > 0)
        {
            page = page - 1;
            FSXieYi(modeId);
            return;
        }
        else
        {
            FSXieYi(modeId);
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.UnRegSprotoEvent<SprotoType.RoleTaskWTask_GetTaskFromMarket.response>(OnGetTaskFromMarket);
        EventManager.UnRegSprotoEvent<SprotoType.RoleTaskWTask_finishWTRoleTaskToMarket.response>(OnfinishWTRoleTaskToMarket);
    }
}
