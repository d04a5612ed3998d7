/*
 * Drives the rerun panel. It has a left list of dates with recorded fights and a right list of
 * fights for the chosen date, both fed by the GetRandomPkVideos protocol. Opening the panel
 * requests the date list. That reply sorts dates newest first, rebuilds the left list and selects
 * the first cell, which flows through OnSelectCell and the cell's OnClick into SetTime. SetTime
 * requests that date's videos, and the matching reply fills and reveals the right list. Both
 * replies reach the same handler and are told apart by isGetTimeList.
 */
using System;
using System.Collections.Generic;
using SprotoType;
using UnityEngine;

public class UIMeleeRerunScreen : SubScreenBase
{
    private UIMeleeRerunCtrl m_Ctrl;
    private List<RandomPkRec_GetRandomPkVideos.response.videosInfo> videosInfos;

    /// <summary>
    /// The date whose videos were last requested; replies for any other date are dropped.
    /// </summary>
    private RandomPkRec_GetRandomPkVideos.response.timesInfo timesInfo;
    private List<RandomPkRec_GetRandomPkVideos.response.timesInfo> timesInfos =
        new List<RandomPkRec_GetRandomPkVideos.response.timesInfo>();

    public UIMeleeRerunScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIMeleeRerunCtrl;
        InitEvent();
        InitScreen();
        // The call with zeros and true is the date-list request; SetTime sends the dated form with
        // false.
        ClientSendProtocolMsg.SendGetRandomPkVideos(0, 0, 0, true);
    }

    private void InitEvent()
    {
        EventManager.RegSprotoEvent<RandomPkRec_GetRandomPkVideos.response>(OnGetRandomPkVideos);
    }

    private void InitScreen()
    {
        m_Ctrl.reuseTime.cellScreenBase = typeof(UIMeleeRerunLeftItemScreen);
        m_Ctrl.reuseTime.onUpdateCell = OnUpdate;
        m_Ctrl.reuseTime.onSelectCell=OnSelectCell;
        // Both lists start empty until a reply sets their counts.
        m_Ctrl.reuseTime.cellCount = 0;

        m_Ctrl.reuseLayout.cellScreenBase=typeof(UIMeleeRerunRightItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdaeVideo;
        m_Ctrl.reuseLayout.cellCount = 0;
    }

  

    /// <summary>
    /// Selecting a cell from code behaves exactly like tapping it.
    /// </summary>
    private void OnSelectCell(SubScreenBase subScreen)
    {
        var UIMeleeRerunLeftItemScreen = subScreen as UIMeleeRerunLeftItemScreen;
        UIMeleeRerunLeftItemScreen.OnClick();
    }

    /// <summary>
    /// index is a position in the sorted timesInfos list.
    /// </summary>
    private void OnUpdate(SubScreenBase subScreenBase, int index)
    {
        var item = subScreenBase as UIMeleeRerunLeftItemScreen;
        item.Updata(timesInfos[index],this);
    }

    public void SetTime(RandomPkRec_GetRandomPkVideos.response.timesInfo _timesInfo)
    {
        timesInfo = _timesInfo;
        // Clears the highlight on every visible cell; the clicked cell re-highlights itself after
        // this returns.
        foreach (var subScreenBase in m_Ctrl.reuseTime.subScreenList)
        {
            var uiMeleeRerunLeftItemScreen = subScreenBase as UIMeleeRerunLeftItemScreen;
            uiMeleeRerunLeftItemScreen.OnSelected(false);
        }
        // The video list stays hidden until the reply for this date arrives.
        GameObjectEx.SetActiveEx(m_Ctrl.reuseLayout,false);
        ClientSendProtocolMsg.SendGetRandomPkVideos(timesInfo.year,timesInfo.month,timesInfo.day,false);
    }

    private void OnUpdaeVideo(SubScreenBase subScreenBase, int index)
    {
        var uiMeleeRerunRightItemScreen = subScreenBase as UIMeleeRerunRightItemScreen;
        uiMeleeRerunRightItemScreen.Updata(videosInfos[index]);
    }

    private void OnGetRandomPkVideos(RandomPkRec_GetRandomPkVideos.response response)
    {
        if (response.isGetTimeList)
        {
            timesInfos = response.timeList;
            // Orders dates newest first: a date one day later has a timestamp 86400 larger, and
            // timeB.CompareTo(timeA) puts it ahead.
            timesInfos.Sort((RandomPkRec_GetRandomPkVideos.response.timesInfo a,
                RandomPkRec_GetRandomPkVideos.response.timesInfo b
            ) =>
            {
                var timeA = GetTimeStamp(new DateTime((int) a.year, (int) a.month, (int) a.day));
                var timeB = GetTimeStamp(new DateTime((int) b.year, (int) b.month, (int) b.day));
                return timeB.CompareTo(timeA);
            });
            m_Ctrl.reuseTime.cellCount = timesInfos.Count;
            m_Ctrl.reuseTime.Rebuild(true, false, false, false);

            // Selecting cell 0 through a coroutine loads the newest date's videos without a tap.
            SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Geming,m_Ctrl.reuseTime.SelectCell(0));
        }
        else if (timesInfo != null && timesInfo.year == response.year && timesInfo.month == response.month &&
                 timesInfo.day == response.day)
        {
          
                // This branch runs only for a reply that matches the current date, so a late reply
                // for an earlier click cannot replace the list.
                GameObjectEx.SetActiveEx(m_Ctrl.reuseLayout,true);
                videosInfos = response.videosInfos;
                // Videos are ordered by their time field, latest first.
                videosInfos.Sort((RandomPkRec_GetRandomPkVideos.response.videosInfo a,
                    RandomPkRec_GetRandomPkVideos.response.videosInfo b
                ) =>
                {
                    var timeA = a.time;
                    var timeB = b.time;
                    return timeB.CompareTo(timeA);
                });

                m_Ctrl.reuseLayout.cellCount = videosInfos.Count;
                m_Ctrl.reuseLayout.Rebuild(true, false, false, false);
        }
    }
    
    private int GetTimeStamp(DateTime dt) {
            // Seconds from this fixed start instant. The value is only used to order dates, so the
            // fixed offset does not change the result.
            DateTime dateTimeStart = new DateTime(1970, 1, 1, 8, 0, 0);
            return Convert.ToInt32((dt - dateTimeStart).TotalSeconds);
    }
    
    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Unregisters so a destroyed screen stops receiving replies.
        EventManager.UnRegSprotoEvent<RandomPkRec_GetRandomPkVideos.response>(OnGetRandomPkVideos);
    }
}
