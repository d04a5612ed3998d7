/*
 * Runs the mail list screen "UIMail". It requests page 1 on open, caches each server page in info
 * by page number, and keeps a red point "Mail/<page>" with one count per unread mail. The page-1
 * response shows that page and requests every remaining page. Left and right wrap through the
 * cached pages. A row click arrives through OnClickMailItem and opens OpenMailScreen. Fetching,
 * receiving all and deleting all go through SendNewEmailInfo with different arguments. Each of
 * these proceeds only when the role status differs from RoleStatus.OUT_BATTLE.
 */
using System.Collections.Generic;
using DG.Tweening;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UIMailScreen : ScreenBase
{
    private UIMailCtrl m_Ctrl;
    /// <summary>
    /// Starts as the role's dictionary, then ShowEmail swaps in a cached page whose keys are row
    /// positions 0..n-1.
    /// </summary>
    private Dictionary<long, EmailInfo> emailInfo;
    /// <summary>
    /// 1-based page currently shown. m_allPage is taken from the latest response.
    /// </summary>
    private int m_page;
    private int m_allPage;
    /// <summary>
    /// bg of the last clicked row, hidden when another row is clicked.
    /// </summary>
    private GameObject itemBg;
    /// <summary>
    /// Set by OnClickDeleteEmail and read by OnConfirmResult after the confirm box.
    /// </summary>
    private long delIndex;
    /// <summary>
    /// emailIndex of the open mail, passed to rows so the matching row reselects itself on rebuild.
    /// </summary>
    private long openIndex;

    /// <summary>
    /// Page number to (row position to mail).
    /// </summary>
    private Dictionary<int, Dictionary<long, EmailInfo>> info;

    /// <summary>
    /// Role whose mail is shown. OnMessageHead can switch it to another role.
    /// </summary>
    private Role role = Singleton<Role>.Instance;

    public UIMailScreen(ScreenParameter parameter)
        : base("UIMail", parameter)
    {
    }
    
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIMailCtrl;
        emailInfo = Singleton<Role>.Instance.emailInfo;
        info = new Dictionary<int, Dictionary<long, EmailInfo>>();
        m_Ctrl.open.SetActive(false);
        // Each of these four registrations is undone in OnClose.
        MessageRoute.Reg(typeof(Email_ReadEmail.response), ReadMailResponse);
        EventManager.OnMail.AddEventListener(NewEmailInfoResponse);
        EventManager.OnClickMailItem.AddEventListener(OnShowMailInfo);
        EventManager.SendFetchAttach.AddEventListener(SendFetchAttach);

        InitButtonEvent();
        InitScreen();
        // Only page 1 is requested here; its response requests the other pages.
        reFreshEmailList(1);

        // Opens the UIWuKaiScreen header in mail mode if it is not already open. OnClose closes
        // it.
        var ui = SingletonMono<GameUIManager>.Instance.GetUI<UIWuKaiScreen>();
        if (ui == null)
            SingletonMono<GameUIManager>.Instance.OpenUI<UIWuKaiScreen>(
                new UIWuKaiScreenParameter(HeadType.mail, null), true);
    }

    private void reFreshEmailList(int page)
    {
        ClientSendProtocolMsg.SendNewEmailInfo(page, role.roleAttr.rid);
    }

    /// <summary>
    /// Does nothing if the page has not arrived yet. For page 2 of 3 the label reads "2/3".
    /// </summary>
    private void ShowEmail(int _index)
    {
        if (info.ContainsKey(_index))
        {
            emailInfo = info[_index];
            m_Ctrl.page.text = _index + "/" + m_allPage;
            m_Ctrl.reuseLayout.cellCount = emailInfo.Count;
            m_Ctrl.reuseLayout.Rebuild();
        }
    }

    /// <summary>
    ///     初始化按钮事件
    /// </summary>
    private void InitButtonEvent()
    {
        // Removing before adding keeps a repeated call from registering the handler twice.
        EventManager.OnMessageHead.RemoveListener(OnMessageHead);
        EventManager.OnMessageHead.AddEventListener(OnMessageHead);
        m_Ctrl.btnClose.onClick.AddListener(CloseSelf);
        m_Ctrl.receiveAll.onClick.AddListener(OnClickReceive);
        m_Ctrl.deleteAll.onClick.AddListener(OnAllDeleteEmail);
        m_Ctrl.left.onClick.AddListener(OnClickLeft);
        m_Ctrl.right.onClick.AddListener(OnClickRight);
    }

    void OnClickLeft()
    {
        // Wraps from page 1 to the last page: with 3 pages, 1 goes to 3.
        if (m_page > 1) m_page--;
        else if (m_page == 1) m_page = m_allPage;

        ShowEmail(m_page);
    }

    void OnClickRight()
    {
        // Wraps from the last page to page 1: with 3 pages, 3 goes to 1.
        if (m_page == m_allPage) m_page = 1;
        else m_page++;
        ShowEmail(m_page);
    }

    /// <summary>
    /// Rebuilds the list with the current page so rows redraw their read state.
    /// </summary>
    private void ReadMailResponse(MessageRouteArg arg)
    {
        var rid = arg.emailIndex;

        m_Ctrl.reuseLayout.cellCount = emailInfo.Count;
        m_Ctrl.reuseLayout.Rebuild();
    }

    private void NewEmailInfoResponse(Email_NewEmailInfo.response response, long rid)
    {
        // Responses for any other role are ignored.
        if (rid != role.roleAttr.rid) return;


        var page = (int)response.page;
        m_allPage = (int)response.allPage;

        var newInfo = new Dictionary<long, EmailInfo>();
        var isNew = false;
        // The "Mail/<page>" red point is created or emptied first. It then gets one OnAdd per unread
        // mail on the page.
        var mailPoint = SingletonMono<RedPointManager>.Instance.GetRedPoint("Mail");
        if (mailPoint != null)
        {
            var pagePoint = mailPoint.GetRedPoint(page.ToString());
            if (pagePoint == null)
            {
                mailPoint.OnCreatePoint(page.ToString(), new RedPoint());
            }
            else
            {
                pagePoint.OnRemoveAll();
            }
        }

        if (response.emailInfo != null && response.emailInfo.Count > 0)
            for (var i = 0; i < response.emailInfo.Count; i++)
            {
                // Keyed by position so OnUpdateFindItem can look a mail up by cell index.
                newInfo.Add(i, response.emailInfo[i]);
                if (!response.emailInfo[i].emailReadFlag)
                {
                    isNew = true;
                    SingletonMono<RedPointManager>.Instance.GetRedPoint("Mail/" + page).OnAdd();
                }
            }

        // A newer response for the same page replaces the cached one.
        if (!info.ContainsKey(page))
            info.Add(page, newInfo);
        else
            info[page] = newInfo;

        // Only the page-1 response changes the display and tip. Other pages are only cached until
        // the user pages to them. With allPage 3, pages 2 and 3 are requested next.
        if (page == 1)
        {
            m_page = 1;
            ShowEmail(1);
            if (newInfo.Count == 0)
                m_Ctrl.tips.text = LanguageUtil.GetLanguageMsgByID(71145);
            else if (isNew)
                m_Ctrl.tips.text = LanguageUtil.GetLanguageMsgByID(71146);
            else
                m_Ctrl.tips.text = LanguageUtil.GetLanguageMsgByID(71145);

            //只有进入界面才会获取多页邮件
            if (page < m_allPage)
                for (var i = 2; i < m_allPage + 1; i++)
                    reFreshEmailList(i);
        }
    }

    /// <summary>
    ///     初始化界面
    /// </summary>
    private void InitScreen()
    {
        // Rows are UIMailItemScreen instances, and the list stays empty until the first page
        // arrives.
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIMailItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdateFindItem;
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    /// <summary>
    /// Index is the cell index, which matches the position keys of the current page.
    /// </summary>
    private void OnUpdateFindItem(SubScreenBase subScreenBase, int index)
    {
        (subScreenBase as UIMailItemScreen).UpdateItem(emailInfo[index], emailInfo[index].emailIndex, openIndex);
    }

    /// <summary>
    /// Sends the mail index, the current page, flag 0 and false. It also takes one unread count off
    /// the current page's red point, closes the detail panel and shows noClick.
    /// </summary>
    void SendFetchAttach(long index)
    {
        if (role.roleAttr.status != (long)RoleStatus.OUT_BATTLE)
        {
            ClientSendProtocolMsg.SendNewEmailInfo(index, m_page, 0, false, role.roleAttr.rid);
            SingletonMono<RedPointManager>.Instance.GetRedPoint("Mail/" + m_page).OnRemove();
            m_Ctrl.open.SetActive(false);
            m_Ctrl.noClick.SetActive(true);
        }
        else
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(6020), true);
        }
        
       
    }
    
    private void OnClickReceive()
    {
        // Clears every page's red point, then sends index -1 for page 1.
        if (role.roleAttr.status != (long)RoleStatus.OUT_BATTLE)
        {
            for (var i = 1; i < m_allPage + 1; i++)
            {
                SingletonMono<RedPointManager>.Instance.GetRedPoint("Mail/" + i).OnRemoveAll();
            }
            ClientSendProtocolMsg.SendNewEmailInfo(-1, 1, 0, false, role.roleAttr.rid);
            m_Ctrl.open.SetActive(false);
        }
        else
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(6020), true);
        }
    }

    /// <summary>
    /// Ignores indices of 0 or below, then stores the index for OnConfirmResult before asking for
    /// confirmation.
    /// </summary>
    private void OnClickDeleteEmail(long index)
    {
        if (index <= 0) return;
        delIndex = index;
        SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(
            new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(10000037), OnConfirmResult,
                null, EBoxStyle.YesNo, true), true);
    }

    private void OnAllDeleteEmail()
    {
        if (role.roleAttr.status != (long)RoleStatus.OUT_BATTLE)
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(
                new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(10000037), OnConfirmResult1,
                    null, EBoxStyle.YesNo, true), true);
        }
        else
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(6020), true);
        }
       
    }

    /// <summary>
    /// On Yes, removes one unread count from the current page and sends delIndex, cast to int, as
    /// the flag.
    /// </summary>
    private void OnConfirmResult(EResult result)
    {
        if (result == EResult.Yes)
        {
            SingletonMono<RedPointManager>.Instance.GetRedPoint("Mail/" + m_page).OnRemove();
            DeleteAllCallback((int)delIndex);
            m_Ctrl.open.SetActive(false);
        }
    }

    /// <summary>
    /// On Yes, clears every page's red point and sends -9999 as the flag.
    /// </summary>
    private void OnConfirmResult1(EResult result)
    {
        if (result == EResult.Yes)
        {
            for (var i = 1; i < m_allPage + 1; i++)
            {
                SingletonMono<RedPointManager>.Instance.GetRedPoint("Mail/" + i).OnRemoveAll();
            }

            DeleteAllCallback(-9999);
            m_Ctrl.open.SetActive(false);
        }
    }

    /// <summary>
    /// Sends index 0, the current page and the given flag.
    /// </summary>
    private void DeleteAllCallback(int flg)
    {
        ClientSendProtocolMsg.SendNewEmailInfo(0, m_page, flg, false, role.roleAttr.rid);
    }

    /// <summary>
    /// Hides the previous row's highlight, remembers this mail as open and creates a new
    /// OpenMailScreen on every click.
    /// </summary>
    private void OnShowMailInfo(EmailInfo emailInfo, long index, GameObject obj)
    {
        if (itemBg) itemBg.SetActive(false);

        itemBg = obj;
        m_Ctrl.open.SetActive(true);
        openIndex = emailInfo.emailIndex;
        m_Ctrl.noClick.SetActive(false);
        CreateSubScreen<OpenMailScreen>(m_Ctrl.openMailCtrl,
            new OpenMailScreenParameter(emailInfo, index));
    }

    /// <summary>
    /// Acts only for the mail header and a different role. It switches to that role's data, drops
    /// the cached pages and reloads page 1.
    /// </summary>
    private void OnMessageHead(long rid, GameObject obj, HeadType headType)
    {
        if (headType != HeadType.mail) return;
        if (rid == role.roleAttr.rid) return;
        role = MultiDataMgr<Role>.GetEx(rid);
        info.Clear();
        m_Ctrl.open.SetActive(false);
        reFreshEmailList(1);
    }

    /// <summary>
    /// Undoes every registration made in OnInit and InitButtonEvent and closes the header screen.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        MessageRoute.UnReg(typeof(Email_ReadEmail.response), ReadMailResponse);
        EventManager.OnMail.RemoveListener(NewEmailInfoResponse);
        EventManager.OnClickMailItem.RemoveListener(OnShowMailInfo);
        EventManager.SendFetchAttach.RemoveListener(SendFetchAttach);
        SingletonMono<GameUIManager>.Instance.CloseUI<UIWuKaiScreen>();
        EventManager.OnMessageHead.RemoveListener(OnMessageHead);
    }
}
