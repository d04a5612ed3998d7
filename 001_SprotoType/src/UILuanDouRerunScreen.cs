/*
 * Runs the two-list replay view: dates on the left, and the videos of the chosen date on the
 * right. On init it registers one reply handler and requests the date list. The date reply is
 * sorted newest first and the first date is selected, which through the date cell's OnClick calls
 * SetTime and requests that date's videos. The handler takes both kinds of reply, telling them
 * apart by isGetTimeList, and ignores video replies for any date other than the one last set.
 */
using System;
using System.Collections.Generic;
using Data;
using SprotoType;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// UILuanDouRerunScreen.
/// </summary>
public class UILuanDouRerunScreen : SubScreenBase
{
    private UILuanDouRerunCtrl m_Ctrl;
    /// <summary>
    /// Videos of the current date, newest first. Each right cell is bound from this list by index.
    /// </summary>
    private List<NewRandomPkRec_GetRandomPkVideos.response.videosInfo> videosInfos;
    /// <summary>
    /// Dates sorted newest first. Each left cell is bound from this list by index.
    /// </summary>
    private List<NewRandomPkRec_GetRandomPkVideos.response.timesInfo> timesInfos = new List<NewRandomPkRec_GetRandomPkVideos.response.timesInfo>();
    /// <summary>
    /// Date last passed to SetTime. A video reply is applied only if its date equals this one.
    /// </summary>
    private NewRandomPkRec_GetRandomPkVideos.response.timesInfo timesInfo;

    public UILuanDouRerunScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
            : base(_ctrl, parameter)
    {
    }
    protected override void OnInit()
    {
        base.OnInit();
        this.m_Ctrl = this.ctrl as UILuanDouRerunCtrl;
        InitEvent();
        InitScreen();

        // The first request passes zeros for the date and true as the last argument. Date cells
        // are filled only from replies where isGetTimeList is set.
        ClientSendProtocolMsg.SendNewGetRandomPkVideos(0, 0, 0, 1, 4, true);
    }

    private void InitEvent()
    {
        EventManager.RegSprotoEvent<NewRandomPkRec_GetRandomPkVideos.response>(OnGetRandomPkVideos);
    }

    private void InitScreen()
    {
        // Both lists start with no cells and get a count only when the matching reply arrives.
        m_Ctrl.reuseTime.cellScreenBase = typeof(UILuanDouRerunLeftItemScreen);
        m_Ctrl.reuseTime.onUpdateCell = OnUpdate;
        m_Ctrl.reuseTime.onSelectCell = OnSelectCell;
        m_Ctrl.reuseTime.cellCount = 0;

        m_Ctrl.reuseLayout.cellScreenBase = typeof(UILuanDouRerunRightItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdaeVideo;
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    /// <summary>
    /// A cell selected by the layout behaves as if it had been clicked.
    /// </summary>
    private void OnSelectCell(SubScreenBase subScreen)
    {
        (subScreen as UILuanDouRerunLeftItemScreen).OnClick();
    }

    private void OnUpdate(SubScreenBase subScreenBase, int index)
    {
        (subScreenBase as UILuanDouRerunLeftItemScreen).Updata(timesInfos[index], this);
    }

    public void SetTime(NewRandomPkRec_GetRandomPkVideos.response.timesInfo _timesInfo)
    {
        timesInfo = _timesInfo;
        // Every visible date cell is unhighlighted before the clicked cell marks itself, so only
        // one date stays lit.
        foreach (var reuseCell in m_Ctrl.reuseTime.subScreenList)
        {
            ((UILuanDouRerunLeftItemScreen)reuseCell).OnSelected(false);
        }

        // The video list stays hidden until a reply for this date arrives, so the previous date's
        // videos never show under the new selection.
        m_Ctrl.reuseLayout.SetActiveEx(false);
        ClientSendProtocolMsg.SendNewGetRandomPkVideos(timesInfo.year, timesInfo.month, timesInfo.day, 1, 4, false);
    }

    private void OnUpdaeVideo(SubScreenBase subScreenBase, int index)
    {
        (subScreenBase as UILuanDouRerunRightItemScreen).Updata(videosInfos[index]);
    }

    private void OnGetRandomPkVideos(NewRandomPkRec_GetRandomPkVideos.response response)
    {
        if (response.isGetTimeList)
        {
            timesInfos = response.timeList;
            timesInfos.Sort((NewRandomPkRec_GetRandomPkVideos.response.timesInfo a, NewRandomPkRec_GetRandomPkVideos.response.timesInfo b) =>
            {
                // Comparing b to a sorts in descending order, so a later day's larger stamp places
                // it before an earlier day.
                return GetTimeStamp(new DateTime((int)b.year, (int)b.month, (int)b.day)).CompareTo(GetTimeStamp(new DateTime((int)a.year, (int)a.month, (int)a.day)));
            });

            m_Ctrl.reuseTime.cellCount = timesInfos.Count;
            m_Ctrl.reuseTime.Rebuild(true);
            // After the rebuild, index 0 is the newest date. Selecting it loads its videos without
            // a user click.
            SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Geming, m_Ctrl.reuseTime.SelectCell(0, true));
        }
        else
        {
            // A late reply for a date clicked earlier fails this check, so it cannot replace the
            // list of the current date.
            if (timesInfo != null && timesInfo.year == response.year && timesInfo.month == response.month && timesInfo.day == response.day)
            {
                m_Ctrl.reuseLayout.SetActiveEx(true);
                videosInfos = response.videosInfos;
                videosInfos.Sort((NewRandomPkRec_GetRandomPkVideos.response.videosInfo a, NewRandomPkRec_GetRandomPkVideos.response.videosInfo b) =>
                {
                    // Videos are also ordered newest first by their time value.
                    return b.time.CompareTo(a.time);
                });


                m_Ctrl.reuseLayout.cellCount = videosInfos.Count;
                m_Ctrl.reuseLayout.Rebuild(true);
            }
        }
    }

    private int GetTimeStamp(DateTime dt)
    {
        DateTime dateTimeStart = new DateTime(1970, 1, 1, 8, 0, 0);
        // The result is seconds since a fixed start point. The sort only compares two stamps, so
        // the start point has no effect on the order.
        return Convert.ToInt32((dt - dateTimeStart).TotalSeconds);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Removing the handler on destroy stops a closed view from receiving replies.
        EventManager.UnRegSprotoEvent<NewRandomPkRec_GetRandomPkVideos.response>(OnGetRandomPkVideos);
    }
}
