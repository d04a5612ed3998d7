/*
 * Lists a family's recorded manor battles for one manor and one day, four per page. On init it
 * asks for the manor list; the reply picks the newest manor and turns on its toggle, and choosing
 * a manor requests that manor's available days. The day list is sorted newest first and fed into a
 * shared dropdown, whose selection requests the videos for that day. Video replies are accepted
 * only for the current manor and selected day, sorted newest first and paged into a reusable
 * layout of UIFamilyVideoRerunItemScreen rows, and the paging arrows wrap at both ends.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using SprotoType;
using TMPro;

public class UIFamilyVideoRerunScreen : SubScreenBase
{
    private UIFamilyVideoRerunCtrl m_Ctrl;
    private CommonDropDownScreen dropDownScreen;

    /// <summary>
    /// Manor currently selected, from 1 to 4 when chosen through the toggles.
    /// </summary>
    private int manor;
    /// <summary>
    /// Days with recordings for the current manor, newest first after sorting.
    /// </summary>
    private List<Other_GetManorFightVideos.response.timesInfo> timesInfos;
    /// <summary>
    /// Index into timesInfos of the day selected in the dropdown.
    /// </summary>
    private int OnClickItem;

    private List<Other_GetManorFightVideos.response.videosInfo> videosInfos;
    /// <summary>
    /// One-based paging state; MaxPage is recalculated from each video list.
    /// </summary>
    private int MaxPage = 1;
    private int page = 1;
    /// <summary>
    /// Manor ids from the manor list reply; a non-empty list enables the newspaper button.
    /// </summary>
    private List<long> lists = new List<long>();
    long manorId = -1;

    public UIFamilyVideoRerunScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIFamilyVideoRerunCtrl;
        // Shows the default 1/1 before any data arrives.
        ShowPage();
        // Handlers are registered before the request is sent so the reply is not missed.
        InitEvent();
        InitScreen();
        ClientSendProtocolMsg.SendGetManorFightNewspaperManorList();
    }

    void ShowDepot()
    {
        List<string> groups = new List<string>();
        if (timesInfos != null&&timesInfos.Count > 0)
        {
            for (int i = 0; i < timesInfos.Count; i++)
            {
                groups.Add(string.Format("{0}-{1}-{2}", timesInfos[i].year, timesInfos[i].month, timesInfos[i].day));
            }

            // The dropdown always opens on the newest day. That day's videos are requested right
            // away by calling the selection handler directly.
            OnClickItem = 0;
            CommonDropDownScreenParam param4 = new CommonDropDownScreenParam(groups,OnClickItem,false,"familyVedio");
            // The previous dropdown is destroyed before a new one is built for the new day list.
            if (dropDownScreen != null)
            {
                dropDownScreen.Destroy();
            }
            dropDownScreen = new CommonDropDownScreen(m_Ctrl.dropdown, param4);
            dropDownScreen.Init();
            m_Ctrl.dropdown.SetActiveEx(true);
            OnClickDropDownItem("",0,false,"familyVedio");
        }
        else
        {
            m_Ctrl.dropdown.SetActiveEx(false);
        }
    }


    void InitEvent()
    {
        EventManager.RegSprotoEvent<Other_GetManorFightVideos.response>(OnGetManorFightVideos);
        EventManager.RegSprotoEvent<Other_GetManorFightNewspaperManorList.response>(OnGetManorFightNewspaperManorList);
        EventManager.OnClickDropDownItem.AddEventListener(OnClickDropDownItem);
        m_Ctrl.btnLeft.onClick.AddListener(()=>
        {
            // From page 1 the left arrow wraps to the last page, and from the last page the right
            // arrow wraps to page 1.
            if (page==1)
            {
                page = MaxPage;
            }
            else {
                page--;
            }
            ShowLayout();
        });
        m_Ctrl.btnRight.onClick.AddListener(() =>
        {
            if (page == MaxPage)
            {
                page = 1;
            }
            else
            {
                page++;
            }
            ShowLayout();
        });
        // Each toggle selects the manor numbered one above its index, and only a toggle turning on
        // sends a request.
        m_Ctrl.togs[0].onValueChanged.AddListener((bool v) => 
        {
            if (v)
                SetMode(1);
        });
        m_Ctrl.togs[1].onValueChanged.AddListener((bool v) =>
        {
            if (v)
                SetMode(2);
        });
        m_Ctrl.togs[2].onValueChanged.AddListener((bool v) =>
        {
            if (v)
                SetMode(3);
        });
        m_Ctrl.togs[3].onValueChanged.AddListener((bool v) =>
        {
            if (v)
                SetMode(4);
        });
        m_Ctrl.btnNewspaper.onClick.AddListener(() => 
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UINewspaperScreen>();
        });
    }

    void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIFamilyVideoRerunItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdateCell;
        m_Ctrl.reuseLayout.cellCount = 0;
    }
    void SetMode(int selectedManor)
    {
        m_Ctrl.reuseLayout.SetActiveEx(false);
        manor = selectedManor;
        // Zero date fields with the final flag set ask for the manor's day list instead of videos;
        // the reply arrives in OnGetManorFightVideos.
        ClientSendProtocolMsg.SendGetManorFightVideos(manor, 0, 0, 0, true);
    }

    void OnGetManorFightVideos(Other_GetManorFightVideos.response response)
    {
        // A day-list reply rebuilds the dropdown. A video reply is checked against the current
        // manor and selected day, so replies to earlier selections are dropped.
        if (response.getTimeList)
        {
            timesInfos = response.timeList;
            timesInfos.Sort((Other_GetManorFightVideos.response.timesInfo a, Other_GetManorFightVideos.response.timesInfo b) =>
            {
                // Compares b to a, so later days sort first.
                return GetTimeStamp(new DateTime((int)b.year, (int)b.month, (int)b.day)).CompareTo(GetTimeStamp(new DateTime((int)a.year, (int)a.month, (int)a.day)));
            });
            ShowDepot();
        }
        else
        {
            if (manor != response.manorId)
            {
                return;
            }
            if (timesInfos.Count>OnClickItem && timesInfos[OnClickItem].year == response.year && timesInfos[OnClickItem].month == response.month && timesInfos[OnClickItem].day == response.day)
            {
                videosInfos = response.videosInfos;
                videosInfos.Sort((Other_GetManorFightVideos.response.videosInfo a, Other_GetManorFightVideos.response.videosInfo b) =>
                {
                    return (b.time).CompareTo(a.time);
                });
                m_Ctrl.reuseLayout.SetActiveEx(true);
                // Example: 10 videos give MaxPage 3, with pages of 4, 4 and 2 cells. 0 videos give
                // MaxPage 0 and an empty page.
                MaxPage = (int)Mathf.Ceil(videosInfos.Count / 4f);
                page = 1;
                ShowLayout();
            }
        }
    }
    /// <summary>
    /// Maps a cell on the current page to the list; page 2, cell 1 reads entry (2-1)*4+1 = 5.
    /// </summary>
    void OnUpdateCell(SubScreenBase screenBase, int index)
    {
        (screenBase as UIFamilyVideoRerunItemScreen).Updata(videosInfos[(page-1)*4+index]);
    }

    void OnClickDropDownItem(string content, int index, bool isLock, string sign)
    {
        // The dropdown event is shared with other screens, so only selections tagged for this
        // screen are handled.
        if (sign != "familyVedio")
        {
            return;
        }
        // Ignored while this screen is hidden or before a day list exists.
        if (m_Ctrl.gameObject.activeSelf && timesInfos != null&&timesInfos.Count>0)
        {
            m_Ctrl.reuseLayout.SetActiveEx(false);
            OnClickItem = index;
            ClientSendProtocolMsg.SendGetManorFightVideos(manor, timesInfos[index].year, timesInfos[index].month, timesInfos[index].day, false);
        }
    }


    void OnGetManorFightNewspaperManorList(Other_GetManorFightNewspaperManorList.response response)
    {
        if (response != null)
        {
            lists = response.manorIdList;
            manorId = response.newManorId;
            SetMode((int)manorId);
            // Manor ids start at 1, so id 1 selects toggle 0; an id below 1 falls back to the
            // first toggle.
            int toggleIndex = (int)manorId - 1;
            if(toggleIndex < 0)
            {
                toggleIndex = 0;
            }
            m_Ctrl.togs[toggleIndex].isOn = true;

            UIFamilyVideoScreen videoScreen = ctrl.parentScreen as UIFamilyVideoScreen;
            if (videoScreen != null)
            {
                // When the parent video screen was opened with a parameter, the newspaper button
                // stays hidden.
                if (videoScreen.m_Param != null)
                {
                    m_Ctrl.btnNewspaper.SetActiveEx(false);//点击其他得寇的战报，不能跳转，没有得寇的id
                }
                else
                {
                    m_Ctrl.btnNewspaper.SetActiveEx(lists.Count > 0);
                }
            }
            else
            {
                m_Ctrl.btnNewspaper.SetActiveEx(lists.Count > 0);
            }
            
            // The handler removes itself, so only the first manor list reply is applied.
            EventManager.UnRegSprotoEvent<Other_GetManorFightNewspaperManorList.response>(OnGetManorFightNewspaperManorList);
        }
    }

    int GetTimeStamp(DateTime dt)
    {
        // Counts seconds from the fixed start moment built here. The value only orders days, so
        // the choice of start moment does not affect the sort.
        System.DateTime dateStart = new System.DateTime(1970, 1, 1, 8, 0, 0);
        return System.Convert.ToInt32((dt - dateStart).TotalSeconds);
    }

    private void ShowLayout()
    {
        // Every page before the last is full, and the last shows the remainder; e.g. 10 videos on
        // page 3 give 10 - 8 = 2 cells.
        if (page < MaxPage)
        {
            m_Ctrl.reuseLayout.cellCount = 4;
        }
        else {
            m_Ctrl.reuseLayout.cellCount = videosInfos == null ? 0 : videosInfos.Count - (page-1)*4;
        }
        m_Ctrl.reuseLayout.Rebuild(true, false, false);
        ShowPage();
    }

    private void ShowPage()
    {
        m_Ctrl.txtPage.text = page + "/" + MaxPage;
    }

    /// <summary>
    /// Unregisters the network and dropdown handlers added in InitEvent. The manor-list handler may
    /// already have removed itself after its first reply.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.UnRegSprotoEvent<Other_GetManorFightVideos.response>(OnGetManorFightVideos);
        EventManager.OnClickDropDownItem.RemoveListener(OnClickDropDownItem);
        EventManager.UnRegSprotoEvent<Other_GetManorFightNewspaperManorList.response>(OnGetManorFightNewspaperManorList);
    }
}
