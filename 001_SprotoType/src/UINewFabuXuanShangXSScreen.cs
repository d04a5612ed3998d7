/*
 * Lets the player publish their own entrust tasks with a currency, price, deposit and duration.
 * OnInit registers listeners, sets up two lists and switches the first toggle on, then requests
 * task info from the server. The left list, reuse, shows wtLists. The right list, reuseLayout,
 * shows NowwtaskTimeList. The task-info response keeps tasks that are neither done nor marketed,
 * and offers only durations shorter than the first task's remaining time. Publishing shows a
 * price, deposit and duration breakdown, checks currency with GetCurrency and broadcasts
 * OnFaBuXuanShang with price, currency and time. An upload response marks the task and triggers a
 * fresh info request.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Spine.Unity;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;
using System.Linq;

public class UINewFaBuXuanShangXSCtrl : UISubCtrlBase
{
    public ReuseLayout reuse;
    public ToggleBase tog1;
    public ToggleBase tog2;
    public ToggleBase tog3;
    public ToggleBase tog4;
    public Image imgHuobi;
    public Button btnJiaGeLeft;
    public Button btnJiaGeRight;
    public TextMeshProUGUI txtJiaGe;
    public TextMeshProUGUI txtBaoZheng;
    public ReuseLayout reuseLayout;
    public Button btnFB;
    public Button btnInputJG;
}

public class UINewFaBuXuanShangXSScreen : SubScreenBase
{
    private UINewFaBuXuanShangXSCtrl m_Ctrl;
    /// <summary>
    /// Holds an ECurrecyType value cast to int, set by SetMode.
    /// </summary>
    private int mode;
    private long txtJiaGe;
    /// <summary>
    /// The deposit, recomputed in SettxtJiaGe whenever the price or currency changes.
    /// </summary>
    private int bzj;
    /// <summary>
    /// Set only by the OnXuanShangSj event. SetTime treats it as minutes.
    /// </summary>
    private int time;

    public UINewFaBuXuanShangXSScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    {}

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewFaBuXuanShangXSCtrl;

        InitEvent();
        InitScreen();

        m_Ctrl.tog1.NewIsOn = true;

        // Sent after InitEvent so that OnGetTaskInfo is already registered when the response
        // arrives.
        ClientSendProtocolMsg.SendGetTaskInfo();
    }

    private void InitEvent()
    {
        
        EventManager.OnInputNumber.AddEventListener(OnInputNumber);
        EventManager.OnXuanShangSj.AddEventListener(OnXuanShangSj);

        EventManager.RegSprotoEvent<SprotoType.NewRoleWTask_GetTaskInfo.response>(OnGetTaskInfo);
        // Unregistering before registering keeps a repeated OnInit from adding the upload handler
        // twice.
        EventManager.UnRegSprotoEvent<SprotoType.NewRoleWTask_UploadWtaskMarket.response>(OnUploadWtaskMarket);
        EventManager.RegSprotoEvent<SprotoType.NewRoleWTask_UploadWtaskMarket.response>(OnUploadWtaskMarket);

        m_Ctrl.tog1.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                SetMode(0);
            }
        });
        m_Ctrl.tog2.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                SetMode(1);
            }
        });
        m_Ctrl.tog3.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                SetMode(2);
            }
        });
        m_Ctrl.tog4.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                SetMode(3);
            }
        });

        m_Ctrl.btnJiaGeLeft.onClick.AddListener(() =>
        {
            if (txtJiaGe > 0)
            {
                txtJiaGe--;
                SettxtJiaGe();
            }
        });

        m_Ctrl.btnJiaGeRight.onClick.AddListener(() =>
        {
            if (txtJiaGe < 99999999)
            {
                txtJiaGe++;
                SettxtJiaGe();
            }
        });

        m_Ctrl.btnFB.onClick.AddListener(() =>
        {
            // The arguments are the price minus half the deposit, the deposit, the full price, and
            // the duration in yellow. With price 1000 and rate 10, bzj is 200, so the first
            // argument is 900.
            string str = LanguageUtil.GetLanguageMsgByID(40000000032,
                StringUtil.CurrecyToString((ECurrecyType)mode, txtJiaGe - bzj/2),
                StringUtil.CurrecyToString((ECurrecyType)mode, bzj),
                StringUtil.CurrecyToString((ECurrecyType)mode, txtJiaGe),
                "<color=#FFFF00>" + SetTime() + "</color>");
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(str, (result) =>
            {
                if (result == EResult.Yes)
                {
                    if (SingletonTemplate<DataManager>.Instance.GetCurrency((ECurrecyType)mode, txtJiaGe))
                    {
                        // Broadcast only after confirmation and a true GetCurrency. time is
                        // whatever OnXuanShangSj last set.
                        EventManager.OnFaBuXuanShang.BroadcastMessage(txtJiaGe, mode, time);
                    }
                    else
                    {
                        UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678));
                    }
                }
            }));
        });

        m_Ctrl.btnInputJG.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIInputNumberPopupScreen>();
        });
    }

    private void InitScreen()
    {
        m_Ctrl.txtJiaGe.text = "0";
        m_Ctrl.txtBaoZheng.text = "0";
        m_Ctrl.reuse.cellScreenBase = typeof(UIFaBuXuanShangItemScreen);
        m_Ctrl.reuse.onUpdateCell = onUpdate;
        // wtLists is still empty here, so the left list starts at 0 cells until the response
        // arrives.
        m_Ctrl.reuse.cellCount = wtLists.Count;

        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIFaBuXuanShangRightItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = onUpdateCell;
        m_Ctrl.reuseLayout.onSelectCell = onSelectCell;

        // Starts with no durations. They are only filled from OnGetTaskInfo.
        NowwtaskTimeList.Clear();
        m_Ctrl.reuseLayout.cellCount = NowwtaskTimeList.Count;

        SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Geming,m_Ctrl.reuseLayout.SelectCell(0, true));
    }

    void SetMode(int currencyTab)
    {
        switch (currencyTab)
        {
            case 0:
                m_Ctrl.imgHuobi.sprite = UITool.GetCurrencyImage((int)ECurrecyType.Gold);
                mode = (int)ECurrecyType.Gold;
                break;
            // Tab 1 maps to Shitubi, which SettxtJiaGe reads from checkRate[2], so tab order and
            // rate order differ.
            case 1:   //师徒币
                m_Ctrl.imgHuobi.sprite = UITool.GetCurrencyImage((int)ECurrecyType.Shitubi);
                mode = (int)ECurrecyType.Shitubi;
                break;
            case 2:   // 绑定元宝
                m_Ctrl.imgHuobi.sprite = UITool.GetCurrencyImage((int)ECurrecyType.Diamond);
                mode = (int)ECurrecyType.Diamond;
                break;
            case 3:   //非绑元宝
                m_Ctrl.imgHuobi.sprite = UITool.GetCurrencyImage((int)ECurrecyType.UnBindDiamond);
                mode = (int)ECurrecyType.UnBindDiamond;
                break;
        }
        SettxtJiaGe();
    }

    /// <summary>
    /// ElementAt walks the dictionary in its enumeration order on every call. The cell index is a
    /// position, not a key.
    /// </summary>
    void onUpdate(SubScreenBase subScreen, int index)
    {
        (subScreen as UIFaBuXuanShangItemScreen).Updata(wtLists.ElementAt(index).Value, wtLists.ElementAt(index).Key);
    }

    void onUpdateCell(SubScreenBase subScreen, int index)
    {
        (subScreen as UIFaBuXuanShangRightItemScreen).Updata(NowwtaskTimeList[index]);
    }

    /// <summary>
    /// Selecting a duration cell runs that cell's OnClick.
    /// </summary>
    void onSelectCell(SubScreenBase subScreen)
    {
        (subScreen as UIFaBuXuanShangRightItemScreen).OnClick();
    }

    void SettxtJiaGe()
    {
        SetZuiDi();
        
        m_Ctrl.txtJiaGe.text = txtJiaGe.ToString();
        // The rate index follows the currency: Gold 0, Diamond 1, Shitubi 2, UnBindDiamond 3.
        // checkRate therefore needs at least four entries.
        int baoZhengJinName = checkRate[0];
        switch (mode)
        {
            case (int)ECurrecyType.Gold:
                baoZhengJinName = checkRate[0];
                break;
            case (int)ECurrecyType.Diamond:
                baoZhengJinName = checkRate[1];
                break;
            case (int)ECurrecyType.UnBindDiamond:
                baoZhengJinName = checkRate[3];
                break;
            case (int)ECurrecyType.Shitubi:
                baoZhengJinName = checkRate[2];
                break;
        }
        // bzj = ceil(price × rate / 100) × 2. With price 1000 and rate 5, that is 50 × 2 = 100.
        // With price 15 and rate 10, ceil(1.5) = 2, giving 4.
        bzj = (int)Mathf.Ceil(txtJiaGe * (baoZhengJinName / 100f)) * 2;
        m_Ctrl.txtBaoZheng.text = bzj.ToString();
    }

    #region 监听事件
    void OnInputNumber(long _num)
    {
        txtJiaGe = _num;
        SettxtJiaGe();
    }

    

    /// <summary>
    /// Splits the minutes into whole hours and a fraction of an hour. 90 gives hour 1 and a
    /// fraction of 0.5, so "1.5h". 120 gives "2h".
    /// </summary>
    string SetTime()
    {
        string shijian = "";
        int hour = time / 60;
        float mimute = (time - hour * 60) / 60f;
        if (mimute > 0)
        {
            shijian = (hour + mimute) + "h";
        }
        else
        {
            shijian = hour + "h";
        }
        return shijian;
    }

    private void OnXuanShangSj(int _time)
    {
        time = _time;
    }
    #endregion

    /// <summary>
    /// Raises the price to the first matching currency floor above it, as in the task-market
    /// screen.
    /// </summary>
    private void SetZuiDi()
    {
        foreach (Data.familyBattleReward coransType in wtaskLowLimitValue)
        {
            if (mode == coransType.currencyType && txtJiaGe < coransType.currencyValue)
            {
                txtJiaGe = coransType.currencyValue;
                return;
            }
        }
    }

    /// <summary>
    /// Keys are the task's position in the response's enumeration, so skipped tasks leave gaps. For
    /// example, with three tasks where the second is marketed, the keys are 0 and 2.
    /// </summary>
    Dictionary<Int64, SprotoType.newWtTaskInfo> wtLists = new Dictionary<Int64, SprotoType.newWtTaskInfo>();

    /// <summary>
    /// checkRate, wtaskTimeList and wtaskLowLimitValue are read from config once, when the screen
    /// object is constructed.
    /// </summary>
    List<int> checkRate = Common.m_Configs.GetConfig().checkRate;
    List<int> wtaskTimeList = Common.m_Configs.GetConfig().wtaskTimeList;
    List<Data.familyBattleReward> wtaskLowLimitValue = Common.m_Configs.GetConfig().wtaskLowLimitValue;
    List<int> NowwtaskTimeList = new List<int>();
    void OnGetTaskInfo(SprotoType.NewRoleWTask_GetTaskInfo.response response)
    {
        if (response.wtList != null && response.wtList.Count > 0)
        {
            int i = 0;
            foreach (KeyValuePair<Int64, SprotoType.newWtTaskInfo> info in response.wtList)
            {
                if (!info.Value.isDone && !info.Value.isMarketing)
                {
                    wtLists[i] = info.Value;
                }
                i++;
            }
        }

        m_Ctrl.reuse.cellCount = wtLists.Count;
        m_Ctrl.reuse.Rebuild(true, false, false, false);

        // Stays 0 when no task remains, and then no positive duration passes the filter below.
        Int64 longTime = 0;
        if (wtLists.Count > 0)
        {
            // The first task's overDate minus now, divided by 60. If both values are Unix seconds,
            // the result is the remaining minutes.
            longTime = wtLists.ElementAt(0).Value.overDate - TimeUtil.GetUnixTime();
            longTime /= 60;
        }

        NowwtaskTimeList.Clear();
        // Keeps only durations strictly below the remaining time. With 300 minutes left and a list
        // of 60, 120 and 360, the result is 60 and 120.
        foreach (int duration in wtaskTimeList)
        {
            if (duration < longTime)
            {
                NowwtaskTimeList.Add(duration);
            }
        }

        m_Ctrl.reuseLayout.cellCount = NowwtaskTimeList.Count;
        // Selects the first offered duration after the list is refilled.
        SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Geming,m_Ctrl.reuseLayout.SelectCell(0, true));
    }

    void OnUploadWtaskMarket(SprotoType.NewRoleWTask_UploadWtaskMarket.response response)
    {
        // m_Ctrl is null until OnInit runs, so a response arriving earlier is ignored.
        if (m_Ctrl != null)
        {
            Dictionary < Int64, SprotoType.newWtTaskInfo > list = new Dictionary<long, SprotoType.newWtTaskInfo>();
            list = wtLists;
            if (list != null && list.Count > 0)
            {
                foreach (KeyValuePair<Int64, SprotoType.newWtTaskInfo> info in list)
                {
                    // Marks the task whose uniqueIndex matches the response as being on the
                    // market.
                    if (info.Value.uniqueIndex == response.uniqueIndex)
                    {
                        info.Value.isMarketing = true;
                    }
                }

                wtLists.Clear();
                int i = 0;
                foreach (KeyValuePair<Int64, SprotoType.newWtTaskInfo> info in list)
                {
                    if (!info.Value.isDone && !info.Value.isMarketing)
                    {
                        wtLists[i] = info.Value;
                    }
                    i++;
                }
            }

            m_Ctrl.reuse.cellCount = wtLists.Count;
            m_Ctrl.reuse.Rebuild(true, false, false, false);

            // Asks the server again so OnGetTaskInfo refreshes both the task list and the offered
            // durations.
            ClientSendProtocolMsg.SendGetTaskInfo();
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Every listener added in InitEvent to the global events is removed, so callbacks stop
        // after destroy.
        EventManager.OnInputNumber.RemoveListener(OnInputNumber);
        EventManager.OnXuanShangSj.RemoveListener(OnXuanShangSj);

        EventManager.UnRegSprotoEvent<SprotoType.NewRoleWTask_GetTaskInfo.response>(OnGetTaskInfo);
        EventManager.UnRegSprotoEvent<SprotoType.NewRoleWTask_UploadWtaskMarket.response>(OnUploadWtaskMarket);
    }
}
