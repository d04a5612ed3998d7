/*
 * Lists the dates that have random PK videos and pages through one date's videos, four per page.
 * OnInit asks for the date list; the reply is sorted newest first, and cell 0 is selected through
 * a coroutine, whose click runs SetTime to request page 1 of that date. The page buttons keep page
 * within 1 to maxPage and request that range, and video replies for any date other than the
 * selected one are ignored.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SprotoType;


public class UINewLuanDouRerunCtrl : UISubCtrlBase
{
    public ReuseLayout reuseTime;
    public ReuseLayout reuseLayout;
    public Button btnLeft;
    public Button btnRight;
    public TMPro.TextMeshProUGUI txtPage;
}


public class UINewLuanDouRerunScreen : SubScreenBase
{
    private UINewLuanDouRerunCtrl m_Ctrl;
    List<NewRandomPkRec_GetRandomPkVideos.response.timesInfo> timesInfos= new List<NewRandomPkRec_GetRandomPkVideos.response.timesInfo>();
    List<NewRandomPkRec_GetRandomPkVideos.response.videosInfo> videosInfos;

    NewRandomPkRec_GetRandomPkVideos.response.timesInfo timesInfo;

    int page = 1;
    int maxPage = 1;
    public UINewLuanDouRerunScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewLuanDouRerunCtrl;
        ShowPage();
        InitEvent();
        InitScreen();
        // The trailing true marks a date-list request, answered in the isGetTimeList branch of
        // OnGetRandomPkVideos.
        ClientSendProtocolMsg.SendNewGetRandomPkVideos(0,0,0,1,4,true);
    }

    void InitEvent()
    {
        EventManager.RegSprotoEvent<NewRandomPkRec_GetRandomPkVideos.response>(OnGetRandomPkVideos);
        m_Ctrl.btnLeft.onClick.AddListener(()=> {
            // page changes here, but the page label changes only when the matching reply arrives.
            if (this.page > 1)
            {
                this.page--;
                ShowVido(page);
            }
        });
        m_Ctrl.btnRight.onClick.AddListener(()=> {
            if (this.page < maxPage)
            {
                this.page++;
                ShowVido(page);
            }
        });
    }

    void InitScreen()
    {
        this.m_Ctrl.reuseTime.cellScreenBase = typeof(UINewLuanDouRerunLeftItemScreen);
        this.m_Ctrl.reuseTime.onUpdateCell = this.OnUpdate;
        this.m_Ctrl.reuseTime.onSelectCell = this.OnSelectCell;
        this.m_Ctrl.reuseTime.cellCount = 0;

        this.m_Ctrl.reuseLayout.cellScreenBase = typeof(UILuanDouRerunRightItemScreen);
        this.m_Ctrl.reuseLayout.onUpdateCell = this.OnUpdaeVideo;
        this.m_Ctrl.reuseLayout.cellCount = 0;
    }

    void OnSelectCell(SubScreenBase subScreen)
    {
        (subScreen as UINewLuanDouRerunLeftItemScreen).OnClick();
    }

    void OnUpdate(SubScreenBase subScreenBase, int index)
    {
        (subScreenBase as UINewLuanDouRerunLeftItemScreen).Updata(timesInfos[index], this);
    }



    public void SetTime(NewRandomPkRec_GetRandomPkVideos.response.timesInfo _timesInfo, int _page)
    {
        timesInfo = _timesInfo;
        page = _page;
        foreach (var v in m_Ctrl.reuseTime.subScreenList)
        {
            (v as UINewLuanDouRerunLeftItemScreen).OnSelected(false);
        }
        // Hidden until the reply for this date turns it back on.
        m_Ctrl.reuseLayout.SetActiveEx(false);
        this.ShowVido(_page);
    }

    void ShowVido(int _page)
    {
        // Item range for a page: page 1 asks for items 1 to 4, and page 3 for items 9 to 12.
        ClientSendProtocolMsg.SendNewGetRandomPkVideos(timesInfo.year, timesInfo.month, timesInfo.day, 1 + ((_page - 1) * 4), _page * 4, false);
    }

    void OnUpdaeVideo(SubScreenBase subScreenBase, int index)
    {
        (subScreenBase as UILuanDouRerunRightItemScreen).Updata(videosInfos[index]);
    }

    void OnGetRandomPkVideos(NewRandomPkRec_GetRandomPkVideos.response response)
    {
        if (response.isGetTimeList)
        {
            timesInfos = response.timeList;
            timesInfos.Sort((a, b) => {
                // b is compared against a, which sorts in descending order, so the newest date
                // becomes row 0.
                return GetTimeStamp(new DateTime((int)b.year, (int)b.month, (int)b.day)).CompareTo(GetTimeStamp(new DateTime((int)a.year, (int)a.month, (int)a.day)));
            });
            m_Ctrl.reuseTime.cellCount = timesInfos.Count;
            m_Ctrl.reuseTime.Rebuild();
            // Selecting row 0 through the coroutine reaches OnSelectCell and so loads the newest
            // date.
            SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Geming, m_Ctrl.reuseTime.SelectCell(0));
        }
        else
        {
            // Drops video replies that are not for the selected date, such as one arriving after
            // another date was picked.
            if(timesInfo!=null && timesInfo.year == response.year && timesInfo.month == response.month && timesInfo.day == response.day)
            {
                m_Ctrl.reuseLayout.SetActiveEx(true);
                videosInfos = response.videosInfos;
                videosInfos.Sort((a, b) => { return b.time.CompareTo(a.time); });
                // Four videos per page, rounded up: 10 videos give 3 pages.
                maxPage = (int)Mathf.Ceil(response.allNum / 4f);
                m_Ctrl.reuseLayout.cellCount = videosInfos.Count;
                m_Ctrl.reuseLayout.Rebuild();
                ShowPage();
            }
        }
    }

    //时间转时间戳
    private int GetTimeStamp(DateTime dt)
    {
        // Seconds counted from a start eight hours after the Unix epoch; the value is only used to
        // order dates, so the offset does not change the order.
        DateTime dateTimeStart = new DateTime(1970, 1, 1, 8, 0, 0);
        return System.Convert.ToInt32((dt - dateTimeStart).TotalSeconds);
    }

    void ShowPage()
    {
        m_Ctrl.txtPage.text = $"{page}/{maxPage}";
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.UnRegSprotoEvent<NewRandomPkRec_GetRandomPkVideos.response>(OnGetRandomPkVideos);
    }
}
