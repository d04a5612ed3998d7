/*
 * Shows one stage of the task list per page. Each task-info response replaces wtLists, whose
 * stages are paged in dictionary order, and on the first response after opening or after an upload
 * the page jumps to the first unfinished stage. GetPage fills the reusable list with that stage's
 * needs, updates page and title text and broadcasts the page index on OnXuanShang. Item-info
 * messages rebuild the cells so owned counts refresh.
 */
using SprotoType;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIMeiRiRenWuLeftScreen : SubScreenBase
{
    UIMeiRiRenWuLeftCtrl m_Ctrl;
    /// <summary>
    /// True until a task-info response has picked the starting page; set again after an upload so
    /// the page is chosen anew.
    /// </summary>
    bool first;
    Dictionary<long, SprotoType.newWtTaskInfo> wtLists = new Dictionary<long, SprotoType.newWtTaskInfo>();
    List<SprotoType.newWtTaskInfothingInfo> newWtTasks = new List<SprotoType.newWtTaskInfothingInfo>();
    private int page;
    private int maxPage;

    public UIMeiRiRenWuLeftScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIMeiRiRenWuLeftCtrl;
        first = true;
        InitEvent();
        InitScreen();
    }

    void InitEvent()
    {
        EventManager.RegSprotoEvent<NewRoleWTask_GetTaskInfo.response>(OnGetTaskInfo);
        EventManager.RegSprotoEvent<NewRoleWTask_UploadWTask.response>(OnUploadWTask);
        MessageRoute.Reg(typeof(Item_ItemInfo.request), ItemInfoResponse);
        m_Ctrl.btnLeft.onClick.AddListener(() =>
        {
            // Paging stays within 0 to maxPage - 1, where maxPage is the stage count.
            if(page > 0)
            {
                page--;
                GetPage();
            }
        });
        m_Ctrl.btnRight.onClick.AddListener(() =>
        {
            if (page < maxPage- 1)
            {
                page++;
                GetPage();
            }
        });
    }

    void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIMeiRiRenWuLeftItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = onUpdateCell;
        // The list stays empty until the task-info response arrives.
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    /// <summary>
    /// Every cell on a page gets the done flag of the current stage.
    /// </summary>
    void onUpdateCell(SubScreenBase subScreen, int index)
    {
        (subScreen as UIMeiRiRenWuLeftItemScreen).UpdateItem(newWtTasks[index], wtLists.ElementAt(page).Value.isDone);
    }

    /// <summary>
    /// 获取任务信息回包
    /// </summary>
    void OnGetTaskInfo(NewRoleWTask_GetTaskInfo.response response)
    {
        wtLists = response.wtList;
        maxPage = wtLists.Count;
        if (first)
        {
            // If every stage is done, page keeps its current value.
            for (int i = 0; i < wtLists.Count; i++)
            {
                var task = wtLists.ElementAt(i).Value;
                if (!task.isDone)
                {
                    page = i;
                    break;
                }
            }
            first = false;
        }
        GetPage();
    }

    private void GetPage()
    {
        // ElementAt walks the dictionary in enumeration order, so page N is the Nth entry, not the
        // entry with key N.
        newWtTasks = wtLists.ElementAt(page).Value.needList;
        m_Ctrl.reuseLayout.cellCount = newWtTasks.Count;
        m_Ctrl.reuseLayout.Rebuild();
        // Page index 1 of 5 stages shows "2/5"; the title shows the same page number through
        // NumberToChinese.
        m_Ctrl.txtPage.text = (page + 1) + "/" + maxPage;
        m_Ctrl.txtTitlle.text = LanguageUtil.GetLanguageMsgByID(40000000023, new object[] { StringUtil.NumberToChinese(page+1) });
        EventManager.OnXuanShang.BroadcastMessage(page);
    }

    void OnUploadWTask(NewRoleWTask_UploadWTask.response response)
    {
        first = true;
        // Re-requesting refreshes the stages after an upload; the reply lands in OnGetTaskInfo
        // with first set.
        ClientSendProtocolMsg.SendGetTaskInfo();
    }

    private void ItemInfoResponse(MessageRouteArg arg)
    {
        m_Ctrl.reuseLayout.Rebuild();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.UnRegSprotoEvent<NewRoleWTask_GetTaskInfo.response>(OnGetTaskInfo);
        EventManager.UnRegSprotoEvent<NewRoleWTask_UploadWTask.response>(OnUploadWTask);
        MessageRoute.UnReg(typeof(Item_ItemInfo.request), ItemInfoResponse);
    }
}
