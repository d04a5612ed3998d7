/*
 * Lists the player's own task rows five per page under two tabs. Turning on tog1 or tog2 calls
 * SetMode, which resets to page 0 and sends that mode's list requests; each response handler
 * stores its list, recomputes maxPage and calls SetPage, which sets the reuse layout's cell count
 * and rebuilds it, and onUpdateCell then fills each cell from wtasks, and in mode 1 also from
 * roleTasks after them. Responses to finish, give-up, restore and download requests send the
 * matching list requests again so the page refreshes.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UIXuanShangMyScreen : SubScreenBase
{
    UIXuanShangMyCtrl m_Ctrl;
    /// <summary>
    /// Rows per page; onUpdateCell uses the literal 5 for the same value.
    /// </summary>
    const int pageCount = 5;
    int page = 0;
    List<SprotoType.WtaskMarketInfo> wtasks;
    int maxPage = 1;
    int type = 0;
    /// <summary>
    /// Starts empty so mode 1 can count and page wtasks before any upload-info response has
    /// arrived.
    /// </summary>
    List<SprotoType.roleTaskMarketInfo> roleTasks = new List<SprotoType.roleTaskMarketInfo>();
    public UIXuanShangMyScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIXuanShangMyCtrl;
        InitEvent();
        InitScren();
        // Set after InitEvent, so if this raises onValueChanged the tog1 listener is already in
        // place to call SetMode(1).
        m_Ctrl.tog1.NewIsOn = true;
    }
    private void InitEvent()
    {
        EventManager.RegSprotoEvent<SprotoType.NewRoleWTask_GetMyDoWtask.response>(OnGetMyDoWtask);
        EventManager.RegSprotoEvent<SprotoType.NewRoleWTask_GetMyHelpWtask.response>(OnGetMyHelpWtask);
        EventManager.RegSprotoEvent<SprotoType.NewRoleWTask_FinishMarketWtask.response>(OnFinishMarketWtask);
        EventManager.RegSprotoEvent<SprotoType.NewRoleWTask_GiveUpMarketWtask.response>(OnGiveUpMarketWtask);
        EventManager.RegSprotoEvent<SprotoType.NewRoleWTask_GetGiveUpMarketWtask.response>(OnGetGiveUpMarketWtask);
        EventManager.RegSprotoEvent<SprotoType.NewRoleWTask_RestoreMarketWtask.response>(OnRestoreMarketWtask);
        EventManager.RegSprotoEvent<SprotoType.RoleTaskWTask_GetTaskUploadInfo.response>(OnGetTaskUploadInfo);
        EventManager.RegSprotoEvent<SprotoType.RoleTaskWTask_downloadWTRoleTaskToMarket.response>(OndownloadWTRoleTaskToMarket);

        m_Ctrl.tog1.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                SetMode(1);
            }
        });
        m_Ctrl.tog2.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                SetMode(2);
            }
        });

        m_Ctrl.btnLeft.onClick.AddListener(() =>
        {
            if (page > 0)
            {
                page--;
                SetPage();
            }
        });
        m_Ctrl.btnRight.onClick.AddListener(() =>
        {
            // maxPage is kept at least 1, so this stops at the last page.
            if (page < maxPage - 1)
            {
                page++;
                SetPage();
            }
        });
        m_Ctrl.btnFabu.onClick.AddListener(() =>
        {
            ClientSendProtocolMsg.SendGetTaskInfo();
        });
    }
    private void InitScren()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIXuanShangMyItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = onUpdateCell;
        m_Ctrl.reuseLayout.cellCount = 0;
    }
    /// <summary>
    /// In mode 2, and in mode 1 for positions inside wtasks, the row is wtasks[index + page * 5];
    /// e.g. page 2, index 1 shows wtasks[11].
    /// </summary>
    void onUpdateCell(SubScreenBase subScreen, int index)
    {
        UIXuanShangMyItemScreen screen = subScreen as UIXuanShangMyItemScreen;
        if (type == 1)
        {
            if (index + page * 5 < wtasks.Count)
            {
                screen.Updata(wtasks[index + page * 5], type);
            }
            else
            {
                // In mode 1, positions past the end of wtasks continue into roleTasks. With 7
                // wtasks, page 1 and index 3, position 8 gives roleTaskIndex = 3 - (7 - 5) = 1, so the row
                // is roleTasks[1].
                var roleTaskIndex = index - (wtasks.Count - page * 5);
                screen.Updata(roleTasks[roleTaskIndex], 3);
            }
        }
        else
        {
            screen.Updata(wtasks[index + page * 5], type);
        }
    }
    /// <summary>
    /// Mode 1 sends two requests whose responses can arrive in either order; both handlers
    /// recompute maxPage from wtasks plus roleTasks, so whichever arrives second gives the full
    /// count.
    /// </summary>
    void SetMode(int mode)
    {
        type = mode;
        page = 0;
        m_Ctrl.txts[0].SetActiveEx(mode == 1);
        m_Ctrl.txts[1].SetActiveEx(mode == 2);
        switch (mode)
        {
            case 1:
                ClientSendProtocolMsg.SendGetMyHelpWtask();
                ClientSendProtocolMsg.SendGetTaskUploadInfo();
                break;
            case 2:
                ClientSendProtocolMsg.SendGetMyDoWtask();
                break;
        }
    }

    /// <summary>
    /// Re-requests the current mode's lists; while type is still 0 neither request is sent.
    /// </summary>
    public void ShowMode()
    {
        SetMode(type);
    }

    /// <summary>
    /// Clamps page, then shows a full page unless it is the last one, which gets what remains. E.g.
    /// mode 1 with 7 wtasks and 4 roleTasks gives maxPage 3; pages 0 and 1 show 5 cells, page 2
    /// shows 11 - 10 = 1.
    /// </summary>
    void SetPage()
    {
        if (page > maxPage - 1)
        {
            page = maxPage - 1;
        }
        if (page < maxPage - 1)
        {
            m_Ctrl.reuseLayout.cellCount = pageCount;
        }
        else
        {
            if (type == 1)
            {
                m_Ctrl.reuseLayout.cellCount = wtasks.Count + roleTasks.Count - page * pageCount;
            }
            else
            {
                m_Ctrl.reuseLayout.cellCount = wtasks.Count - page * pageCount;
            }
        }
        m_Ctrl.reuseLayout.Rebuild(true, false, false, false);
        m_Ctrl.txtPage.text = (page + 1) + "/" + maxPage;
    }
    /// <summary>
    /// Ignored unless mode 2 is showing, so a late response cannot replace mode 1's list. An empty
    /// list gives ceil(0) = 0, raised to 1 so SetPage shows 1/1 with no cells.
    /// </summary>
    void OnGetMyDoWtask(SprotoType.NewRoleWTask_GetMyDoWtask.response response)
    {
        if (type == 2)
        {
            wtasks = response.list;
            maxPage = (int)Mathf.Ceil(wtasks.Count / 5.0f);
            if (maxPage <= 0)
            {
                maxPage = 1;
            }
            SetPage();
        }

    }
    void OnGetMyHelpWtask(SprotoType.NewRoleWTask_GetMyHelpWtask.response response)
    {
        if (type == 1)
        {
            wtasks = response.list;
            maxPage = (int)Mathf.Ceil((wtasks.Count + roleTasks.Count) / 5.0f);
            if (maxPage <= 0)
            {
                maxPage = 1;
            }
            SetPage();
        }
    }

    /// <summary>
    /// roleTasks is stored in any mode, but the page is rebuilt only in mode 1 once wtasks has been
    /// filled, since the count needs both lists.
    /// </summary>
    void OnGetTaskUploadInfo(SprotoType.RoleTaskWTask_GetTaskUploadInfo.response response)
    {
        roleTasks = response.list;
        if (type == 1 && wtasks != null)
        {
            maxPage = (int)Mathf.Ceil((wtasks.Count + roleTasks.Count) / 5.0f);
            if (maxPage <= 0)
            {
                maxPage = 1;
            }
            SetPage();
        }
    }

    /// <summary>
    /// Finishing or giving up changes the mode 2 list, so only that list is requested again.
    /// </summary>
    void OnFinishMarketWtask(SprotoType.NewRoleWTask_FinishMarketWtask.response response)
    {
        ClientSendProtocolMsg.SendGetMyDoWtask();
    }
    void OnGiveUpMarketWtask(SprotoType.NewRoleWTask_GiveUpMarketWtask.response response)
    {
        ClientSendProtocolMsg.SendGetMyDoWtask();
    }
    void OnGetGiveUpMarketWtask(SprotoType.NewRoleWTask_GetGiveUpMarketWtask.response response)
    {
        ClientSendProtocolMsg.SendGetMyHelpWtask();
    }
    /// <summary>
    /// These two responses re-request both lists that mode 1 shows.
    /// </summary>
    void OnRestoreMarketWtask(SprotoType.NewRoleWTask_RestoreMarketWtask.response response)
    {        
        ClientSendProtocolMsg.SendGetMyHelpWtask();
        ClientSendProtocolMsg.SendGetTaskUploadInfo();
    }

    void OndownloadWTRoleTaskToMarket(SprotoType.RoleTaskWTask_downloadWTRoleTaskToMarket.response response)
    {
        ClientSendProtocolMsg.SendGetMyHelpWtask();
        ClientSendProtocolMsg.SendGetTaskUploadInfo();
    }
    /// <summary>
    /// Every handler registered in InitEvent is removed here, so none runs after the screen is
    /// gone.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();

        EventManager.UnRegSprotoEvent<SprotoType.NewRoleWTask_GetMyDoWtask.response>(OnGetMyDoWtask);
        EventManager.UnRegSprotoEvent<SprotoType.NewRoleWTask_GetMyHelpWtask.response>(OnGetMyHelpWtask);
        EventManager.UnRegSprotoEvent<SprotoType.NewRoleWTask_FinishMarketWtask.response>(OnFinishMarketWtask);
        EventManager.UnRegSprotoEvent<SprotoType.NewRoleWTask_GiveUpMarketWtask.response>(OnGiveUpMarketWtask);
        EventManager.UnRegSprotoEvent<SprotoType.NewRoleWTask_GetGiveUpMarketWtask.response>(OnGetGiveUpMarketWtask);
        EventManager.UnRegSprotoEvent<SprotoType.NewRoleWTask_RestoreMarketWtask.response>(OnRestoreMarketWtask);
        EventManager.UnRegSprotoEvent<SprotoType.RoleTaskWTask_GetTaskUploadInfo.response>(OnGetTaskUploadInfo);
        EventManager.UnRegSprotoEvent<SprotoType.RoleTaskWTask_downloadWTRoleTaskToMarket.response>(OndownloadWTRoleTaskToMarket);

    }
}
