/*
 * Lets the player put role tasks up on a market for a chosen currency and price. OnInit hooks
 * number input, the upload-response protocol event, four currency toggles, the price buttons and
 * the publish button, then switches the first toggle on. A caller must pass a market definition to
 * SetWtaskMarketSet, which builds taskExplans, the list of task ids the item cells display.
 * Publishing asks for confirmation, checks the currency with GetCurrency and broadcasts OnFuBuRW,
 * so each selected item cell sends its own upload. Each upload response removes the matching id
 * and rebuilds the list.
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
public class UINewFaBuXuanShangRWScreen : SubScreenBase
{
    private UINewFaBuXuanShangRWCtrl m_Ctrl;
    /// <summary>
    /// Holds an ECurrecyType value cast to int, not the toggle index that SetMode receives.
    /// </summary>
    private int mode;
    /// <summary>
    /// The price. SetZuiDi raises it to the configured minimum each time it is shown.
    /// </summary>
    private long txtJiaGe;

    public UINewFaBuXuanShangRWScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    {}

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewFaBuXuanShangRWCtrl;

        InitEvent();
        InitScreen();

        // Runs after InitEvent so that, if setting NewIsOn raises onValueChanged, SetMode(0)
        // applies gold and its minimum price.
        m_Ctrl.tog1.NewIsOn = true;
    }

    private void InitEvent()
    {
        EventManager.OnInputNumber.AddEventListener(OnInputNumber);

        EventManager.RegSprotoEvent<SprotoType.RoleTaskWTask_UploadWTRoleTaskToMarket.response>(OnUploadWTRoleTaskToMarket);

        // Each toggle listener reacts only when its toggle turns on, so off events from the other
        // toggles are ignored.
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

        // The decrement stops at 0, but SettxtJiaGe then lifts the price back to the currency
        // minimum. With a floor of 100, a click at 100 gives 99, and SetZuiDi restores it to 100.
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
            // The 99999999 cap applies only to this button. OnInputNumber accepts any value.
            if (txtJiaGe < 99999999)
            {
                txtJiaGe++;
                SettxtJiaGe();
            }
        });

        m_Ctrl.btnInputJG.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIInputNumberPopupScreen>();
        });

        m_Ctrl.btnFB.onClick.AddListener(() =>
        {
            string str = LanguageUtil.GetLanguageMsgByID(40000000108, StringUtil.CurrecyToString((ECurrecyType)mode, txtJiaGe));
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(str,(result) =>
            {
                if (result == EResult.Yes)
                {
                    // The broadcast goes out only when GetCurrency returns true for this currency
                    // and amount. Otherwise tip 70678 is shown.
                    if (SingletonTemplate<DataManager>.Instance.GetCurrency((ECurrecyType)mode, txtJiaGe))
                    {
                        // Every live item cell receives this broadcast. Each selected cell sends
                        // its own upload, so one confirmation can upload several tasks.
                        EventManager.OnFuBuRW.BroadcastMessage(txtJiaGe, mode);
                    }
                    else
                    {
                        UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678));
                    }
                }
            }));
        });
    }

    private void InitScreen()
    {
        m_Ctrl.txtJiaGe.text = "0";
        
        // The list stays empty, with cellCount 0, until SetWtaskMarketSet fills taskExplans.
        m_Ctrl.reuse.cellScreenBase = typeof(UINewFaBuXuanShangRWItemScreen);
        m_Ctrl.reuse.onUpdateCell = OnUpdate;
        m_Ctrl.reuse.cellCount = 0;
    }

    /// <summary>
    /// Cells index straight into taskExplans. cellCount is always set to its Count before a
    /// rebuild, which keeps the index in range.
    /// </summary>
    void OnUpdate(SubScreenBase subScreen, int index)
    {
        (subScreen as UINewFaBuXuanShangRWItemScreen).Updata(taskExplans[index]);
    }

    /// <summary>
    /// Maps the toggle index to a currency: 0 Gold, 1 Shitubi, 2 Diamond, 3 UnBindDiamond. Any
    /// other index leaves mode unchanged but still re-clamps and redraws the price.
    /// </summary>
    void SetMode(int currencyTab)
    {
        
        switch (currencyTab)
        {
            case 0:
                m_Ctrl.imgHuobi.sprite = UITool.GetCurrencyImage((int)ECurrecyType.Gold);
                mode = (int)ECurrecyType.Gold;
                break;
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

    void SettxtJiaGe()
    {
        // Clamps the price before it is written, so the label never shows a value below the floor.
        SetZuiDi();
        m_Ctrl.txtJiaGe.text = txtJiaGe.ToString();
    }
    private void SetZuiDi()
    {
        // Stops at the first entry for the current currency whose value is above the price. For
        // example, with mode Gold, price 50 and an entry (Gold, 100), the price becomes 100. An
        // entry for the same currency with a value at or below the price is skipped and the scan
        // goes on.
        foreach(Data.familyBattleReward coransType in wtaskLowLimitValue)
        {
            if(mode == coransType.currencyType && txtJiaGe < coransType.currencyValue)
            {
                txtJiaGe = coransType.currencyValue;
                return;
            }
        }
    }

    #region 监听事件
    /// <summary>
    /// Takes the value from the number popup without an upper cap, then clamps it up to the
    /// currency minimum.
    /// </summary>
    void OnInputNumber(long _num)
    {
        txtJiaGe = _num;
        SettxtJiaGe();
    }
    #endregion

    Data.WtaskMarketSetDefine wtask;
    /// <summary>
    /// Read from config once, when the screen object is constructed.
    /// </summary>
    List<Data.familyBattleReward> wtaskLowLimitValue = Common.m_Configs.GetConfig().wtaskLowLimitValue;
    List<Int64> taskExplans = new List<Int64>();
    /// <summary>
    /// Task ids carry their group as id / 100000; for example, 1230005 belongs to group 12. For
    /// each group in _wtask.taskList, the first role task in that group decides the result: its id
    /// is added unless isMarketingIndex is above 1. If the role has no task in the group, the
    /// group's first step, group * 100000 + 1 (1200001 for group 12), is added when the group is
    /// not in finishTasks and its accept condition passes.
    /// </summary>
    public void SetWtaskMarketSet(Data.WtaskMarketSetDefine _wtask)
    {
        wtask = _wtask;
        taskExplans.Clear();
        List<SprotoType.TaskInfo> list = new List<SprotoType.TaskInfo>();
        list.AddRange(Singleton<Role>.Instance.taskInfos.Values);
        // If the role has no tasks at all, nothing is added, including first steps of groups that
        // could be accepted.
        if (list != null && list.Count > 0 && _wtask.taskList != null && _wtask.taskList.Count > 0)
        {
            foreach (int item in _wtask.taskList)
            {
                bool hav = false;
                foreach (SprotoType.TaskInfo info in list)
                {
                    if (item == info.taskId / 100000)
                    {
                        hav = true;
                        // hav is already true here, so a group skipped for isMarketingIndex above
                        // 1 gets no first-step fallback either.
                        if (info.isMarketingIndex > 1)
                        {
                            break;
                        }
                        taskExplans.Add(info.taskId);
                        break;
                    }
                }
                if (!hav)
                {
                    Int64 listId = item * 100000 + 1;
                    if (!Singleton<Role>.Instance.roleAttr.finishTasks.Contains(item) && Singleton<TaskLogic>.Instance.CheckTaskAcceptCondition(listId))
                    {
                        // Prevents a duplicate when the same group appears more than once in
                        // taskList.
                        if (!taskExplans.Contains(listId))
                        {
                            taskExplans.Add(listId);
                        }
                    }
                }
            }
        }
        m_Ctrl.reuse.cellCount = taskExplans.Count;
        m_Ctrl.reuse.Rebuild(true, false, false, false);
    }

    /// <summary>
    /// Removes only the first id equal to the response's taskId. If none matches, the list is
    /// rebuilt unchanged.
    /// </summary>
    void OnUploadWTRoleTaskToMarket(SprotoType.RoleTaskWTask_UploadWTRoleTaskToMarket.response response)
    {
        for (int i = 0; i < taskExplans.Count; i++)
        {
            if (taskExplans[i] == response.taskId)
            {
                taskExplans.RemoveAt(i);
                break;
            }
        }
        m_Ctrl.reuse.cellCount = taskExplans.Count;
        m_Ctrl.reuse.Rebuild(true, false, false, false);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Both subscriptions are dropped so the global events stop calling into this destroyed
        // screen.
        EventManager.OnInputNumber.RemoveListener(OnInputNumber);
        EventManager.UnRegSprotoEvent<SprotoType.RoleTaskWTask_UploadWTRoleTaskToMarket.response>(OnUploadWTRoleTaskToMarket);
    }
}
