/*
 * Shows the system mail list one page at a time, with each page fetched from the server.
 * OnShowData hides the list and requests the current page. OnGetNewSystemThingsList keeps only the
 * reply for that page, stores its records and rebuilds the reuse layout, which calls onUpdate to
 * fill each row. A reply to a claim reloads the same page.
 */
using System.Collections.Generic;
using UnityEngine;

public class UINewMailXiTongScreen : SubScreenBase
{
    private UINewMailXiTongCtrl m_Ctrl;
    /// <summary>
    /// 1-based current page; MaxPage comes from the server and is kept at least 1.
    /// </summary>
    private int page;
    private int MaxPage;
    private List<SprotoType.NewEmail_GetNewSystemThingsList.response.SystemThingInfo> SavemsgInfos = new List<SprotoType.NewEmail_GetNewSystemThingsList.response.SystemThingInfo>();
    private int headId;
    private string myName;

    public UINewMailXiTongScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewMailXiTongCtrl;
        page = 1; MaxPage = 1;
        m_Ctrl.txtPage.text = "";
        // m_Ctrl must be cast before InitScreen, and the layout must be set up before the first
        // request goes out.
        InitScreen();
        InitEvent();
        OnShowData();
    }
    void InitEvent()
    {
        EventManager.RegSprotoEvent<SprotoType.NewEmail_GetNewFrendThings.response>(OnGetNewFrendThings);
        EventManager.RegSprotoEvent<SprotoType.NewEmail_GetNewSystemThingsList.response>(OnGetNewSystemThingsList);
        //翻页
        m_Ctrl.btnLeft.onClick.AddListener(() =>
        {
            // Paging wraps: with MaxPage 3, left on page 1 goes to 3, and right on page 3 goes
            // back to 1.
            if (page > 1)
            {
                page--;
                OnShowData();
            }
            else
            {
                page = MaxPage;
                OnShowData();
            }
        });
        m_Ctrl.btnRight.onClick.AddListener(() =>
        {
            if (page < MaxPage)
            {
                page++;
                OnShowData();
            }
            else
            {
                page = 1;
                OnShowData();
            }
        });
    }

    void OnShowData()
    {
        // The list stays hidden until the reply for this page arrives; the label uses the last
        // known MaxPage.
        m_Ctrl.reuseLayout.SetActiveEx(false);
        ClientSendProtocolMsg.SendGetNewSystemThingsList(page);
        m_Ctrl.txtPage.text = page.ToString() + "/" + MaxPage.ToString();
    }
    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UINewMailXiTongItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = onUpdate;
        // Zero cells, so no rows are drawn before the first reply.
        m_Ctrl.reuseLayout.cellCount = 0;
    }
    /// <summary>
    /// The index comes from the layout, whose cellCount is set from SavemsgInfos.Count in the same
    /// reply, so it stays in range.
    /// </summary>
    void onUpdate(SubScreenBase subScreen, int index)
    {
        (subScreen as UINewMailXiTongItemScreen).Updata(SavemsgInfos[index], headId, myName);
    }
    void OnGetNewFrendThings(SprotoType.NewEmail_GetNewFrendThings.response response)
    {
        // Any non-null claim reply reloads the current page so claimed states come from the
        // server.
        if (response != null)
            ClientSendProtocolMsg.SendGetNewSystemThingsList(page);
    }
    void OnGetNewSystemThingsList(SprotoType.NewEmail_GetNewSystemThingsList.response response)
    {
        // Replies for another page are dropped; after quick clicks from page 1 to page 3, a late
        // page 2 reply is ignored.
        if (page == response.page)
        {
            m_Ctrl.reuseLayout.SetActiveEx(true);
            SavemsgInfos = response.msgInfoList; MaxPage = (int)response.maxPage;
            // A maxPage of 0 becomes 1, so the label reads 1/1 and both buttons stay on page 1.
            if (MaxPage < 1) MaxPage = 1;
            m_Ctrl.reuseLayout.cellCount = SavemsgInfos.Count;
            m_Ctrl.reuseLayout.Rebuild(true);
            m_Ctrl.txtPage.text = page.ToString() + "/" + MaxPage.ToString();
        }
    }
    public void SetHeadName(int _headId,string _name)
    {
        headId = _headId;myName = _name;
        // Rebuilding makes rows already on screen pick up the new head and name.
        m_Ctrl.reuseLayout.Rebuild(true);
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.UnRegSprotoEvent<SprotoType.NewEmail_GetNewSystemThingsList.response>(OnGetNewSystemThingsList);
        EventManager.UnRegSprotoEvent<SprotoType.NewEmail_GetNewFrendThings.response>(OnGetNewFrendThings);
    }
}
