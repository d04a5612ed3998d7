/*
 * Drives the replay panel, which lists days that have recorded matches and, for the chosen day,
 * pages of match videos four at a time. On init it registers one server reply handler and asks for
 * the day list. That reply is sorted newest first and loaded into the date list, and a coroutine
 * selects its first cell. Selecting a day calls SetTime, which hides the videos and requests that
 * day; replies for any other day are dropped. The arrow buttons move the page within 1..maxPage
 * and request the matching range of four videos.
 */
using Framework;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using SprotoType;
using Data;
using System.Collections.Generic;

/// <summary>
/// 不落水祭回放
/// </summary>

public class UIBuLuoShuiJiRerunScreen : ScreenBase
{
    private UIBuLuoShuiJiRerunCtrl m_Ctrl;

    /// <summary>
    /// Videos of the day and page last received, newest first; each index matches a cell of the
    /// video list.
    /// </summary>
    private List<NewRandomPkRec_GetRandomPkVideos.response.videosInfo> videosInfos;
    /// <summary>
    /// Stays null until a date cell is clicked, and video replies are ignored while it is null.
    /// </summary>
    private NewRandomPkRec_GetRandomPkVideos.response.timesInfo timesInfo;//时间信息
    private List<NewRandomPkRec_GetRandomPkVideos.response.timesInfo> timesInfos = new List<NewRandomPkRec_GetRandomPkVideos.response.timesInfo>();
    private int page = 1;//当前页数
    /// <summary>
    /// Stays 1 until the first video reply, so the right arrow does nothing before a day is chosen.
    /// </summary>
    private int maxPage = 1;//最大页数

    #region 系统函数
    public UIBuLuoShuiJiRerunScreen(ScreenParameter parameter) : base(
         "UIBuLuoShuiJiRerun", parameter)
    { }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // OnHuanPi reads m_Ctrl, so the cast must come first.
        m_Ctrl = ctrl as UIBuLuoShuiJiRerunCtrl;

        // OnHuanPi fills huanPi images 0 to 13 by fixed index, so the list must keep at least 14
        // entries in the order these lines assume.
        OnHuanPi();
    }

    /// <summary>
    /// 换皮
    /// </summary>
    void OnHuanPi()
    {
        //底图
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "img_zuzhan_diban");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        //标题 钺王争霸/普通回放/录像栏目
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "renwutu");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "renwutu3");
        //三个主要底图
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "img_zuzhan_dikuang");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "img_zuzhan_dipan");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "img_zuzhan_dipan");
        //情况
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "img_zuzhan_qizhi2");
        //返回
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        //上一页下一页
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_fanye");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_btn_quantity");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_wukaibianjie_jiantou");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_btn_quantity");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_wukaibianjie_jiantou");
    }

    protected override void OnInit()
    {
        base.OnInit();
        // Shows 1/1 from the field defaults until a video reply arrives.
        ShowPage();
        // The handler and the cell callbacks are set up before the request below, so its reply is
        // caught and the lists can build cells.
        InitEvent();
        InitScreen();

        // The first request passes a zero date, the range 1 to 4 and a true flag; only replies
        // with isGetTimeList set rebuild the date list.
        ClientSendProtocolMsg.SendNewGetRandomPkVideos(0, 0, 0, 1, 4, true);//默认每次显示4个录像
    }
    #endregion
    #region 私有函数
    void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);

        EventManager.RegSprotoEvent<NewRandomPkRec_GetRandomPkVideos.response>(OnGetRandomPkVideos);

        m_Ctrl.btnLeft.onClick.AddListener(() =>
        {
            // Page stays within 1..maxPage, and each step asks the server for that page instead of
            // slicing local data.
            if (page > 1)
            {
                page--;
                ShowVido(page);
            }
        });

        m_Ctrl.btnRight.onClick.AddListener(() =>
        {
            if (page < maxPage)
            {
                page++;
                ShowVido(page);
            }
        });
    }

    void InitScreen()
    {
        m_Ctrl.reuseTime.cellScreenBase = typeof(UIBuLuoShuiJiRerunTimeScreen);
        // OnUpdate passes this screen to each date cell so a click on the cell can call SetTime.
        m_Ctrl.reuseTime.onUpdateCell = OnUpdate;
        m_Ctrl.reuseTime.onSelectCell = OnSelectCell;
        // Both lists stay empty until replies arrive.
        m_Ctrl.reuseTime.cellCount = 0;

        m_Ctrl.reuseVideo.cellScreenBase = typeof(UIBuLuoShuiJiRerunVideoScreen);
        m_Ctrl.reuseVideo.onUpdateCell = OnUpdaeVideo;
        m_Ctrl.reuseVideo.cellCount = 0;
    }

    /// <summary>
    /// Selecting a cell through the list acts like clicking it, which ends in SetTime.
    /// </summary>
    private void OnSelectCell(SubScreenBase subScreen)
    {
        (subScreen as UIBuLuoShuiJiRerunTimeScreen).OnClick();
    }

    void OnUpdate(SubScreenBase subScreenBase, int index)
    {
        (subScreenBase as UIBuLuoShuiJiRerunTimeScreen).Updata(timesInfos[index], this);
    }

    /// <summary>
    /// Called by a date cell before it highlights itself: clears every cell's highlight, resets to
    /// page 1, hides the video list until a reply for this day arrives, and requests it. The page
    /// text is not redrawn until that reply.
    /// </summary>
    public void SetTime(NewRandomPkRec_GetRandomPkVideos.response.timesInfo _timesInfo)
    {
        timesInfo = _timesInfo;
        page = 1;

        foreach (var item in m_Ctrl.reuseTime.subScreenList){

            (item as UIBuLuoShuiJiRerunTimeScreen).OnSelected(false);
        }

        m_Ctrl.reuseVideo.SetActiveEx(false);//选择重置隐藏

        ClientSendProtocolMsg.SendGetRandomPkVideos(timesInfo.year, timesInfo.month, timesInfo.day, false);
    }

    void OnUpdaeVideo(SubScreenBase subScreenBase, int index)
    {
        (subScreenBase as UIBuLuoShuiJiRerunVideoScreen).Updata(videosInfos[index]);
    }

    void OnGetRandomPkVideos(NewRandomPkRec_GetRandomPkVideos.response response)
    {
        if (response.isGetTimeList) {
            timesInfos = response.timeList;

            // Newest day first: comparing b with a reverses the order, so a day with timestamp 200
            // comes before one with 100.
            timesInfos.Sort((NewRandomPkRec_GetRandomPkVideos.response.timesInfo a, NewRandomPkRec_GetRandomPkVideos.response.timesInfo b) => {
                return GetTimeStamp(new System.DateTime((int)b.year, (int)b.month, (int)b.day)).CompareTo(GetTimeStamp(new System.DateTime((int)a.year, (int)a.month, (int)a.day)));
            });

            m_Ctrl.reuseTime.cellCount = timesInfos.Count;
            m_Ctrl.reuseTime.Rebuild(true);

            // Selecting cell 0 runs OnSelectCell, which clicks it and so requests that day's
            // videos.
            CoroutineMgr.Instance.StartCoroutine(EWorkType.Geming, m_Ctrl.reuseTime.SelectCell(0));//选择第一项  
        }
        else {
            if (timesInfo != null) {
                // A reply for any other day, such as one from an earlier click, is dropped.
                if (timesInfo.year == response.year && timesInfo.month == response.month && timesInfo.day == response.day) {
                    m_Ctrl.reuseVideo.SetActiveEx(true);

                    videosInfos = response.videosInfos;

                    videosInfos.Sort((NewRandomPkRec_GetRandomPkVideos.response.videosInfo a, NewRandomPkRec_GetRandomPkVideos.response.videosInfo b) => {

                        // Descending by time, newest video first.
                        return b.time.CompareTo(a.time);
                    });

                    // Four videos per page: allNum 9 gives 9 / 4 = 2.25, rounded up to 3 pages.
                    maxPage = (int)Mathf.Ceil((float)response.allNum / 4);

                    m_Ctrl.reuseVideo.cellCount = videosInfos.Count;
                    m_Ctrl.reuseVideo.Rebuild(true);

                    ShowPage();
                }
            }
        }
    }

    void ShowVido(int _page)
    {
        // Bounds step by four from 1: page 3 sends 1 + 2 * 4 = 9 and 4 + 2 * 4 = 12.
        ClientSendProtocolMsg.SendNewGetRandomPkVideos(timesInfo.year, timesInfo.month, timesInfo.day, 1 + (_page - 1) * 4, 4 + (_page - 1) * 4, false);
    }

    int GetTimeStamp(System.DateTime dt)
    {
        // Every day is measured from the same start, so the offset does not change the order that
        // the sort above relies on.
        System.DateTime startTime = new System.DateTime(1970, 1, 1, 8, 0, 0);
        return System.Convert.ToInt32((dt - startTime).TotalSeconds);
    }

    void ShowPage()
    {
        m_Ctrl.txtPage.text = page + "/" + maxPage;
    }

    protected override void OnClose()
    {
        base.OnClose();

        // Removes the handler added in InitEvent so a closed screen no longer receives replies.
        EventManager.UnRegSprotoEvent<NewRandomPkRec_GetRandomPkVideos.response>(OnGetRandomPkVideos);
    }
    #endregion
}
