/*
 * Lets the player pick a currency, a price and a duration, then publishes them after confirmation.
 * Toggle handlers set the currency mode, the price buttons and the number popup change the price,
 * and each change runs SettxtJiaGe, which raises the price to the per-currency minimum and
 * recomputes the deposit. The duration arrives from the cell list through the OnXuanShangSj event,
 * and InitScreen selects the first cell so a duration is set at start. The publish button shows a
 * summary and, on Yes with enough currency, broadcasts price, mode and time on OnFaBuXuanShang.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using SprotoType;
using Data;
using Sproto;

public class UIFaBuXuanShangRightScreen : SubScreenBase
{
    UIFaBuXuanShangRightCtrl m_Ctrl;
    UIFaBuXuanShangRightScreenParameter m_Param;
    /// <summary>
    /// Currency type stored as a PilyerCurrenyTpye value; it is cast to ECurrecyType for formatting
    /// and for the balance check.
    /// </summary>
    private int mode;
    private long txtJiaGe;
    /// <summary>
    /// Deposit, twice the rounded-up rate share of the price; see SettxtJiaGe.
    /// </summary>
    private int bzj;
    /// <summary>
    /// Selected duration in minutes, set only by the OnXuanShangSj event.
    /// </summary>
    private int time;
    private List<int> checkRate = Common.m_Configs.GetConfig().checkRate;
    private List<int> wtaskTimeList = Common.m_Configs.GetConfig().wtaskTimeList;
    private List<Data.familyBattleReward> wtaskLowLimitValue = Common.m_Configs.GetConfig().wtaskLowLimitValue;
    /// <summary>
    /// Entries of wtaskTimeList strictly below the parameter's overTime; the list cells read from
    /// this by index.
    /// </summary>
    private List<int> NowwtaskTimeList = new List<int>();

    public UIFaBuXuanShangRightScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIFaBuXuanShangRightCtrl;
        m_Param = param as UIFaBuXuanShangRightScreenParameter;
        InitEvent();
        InitScreen();
        // Runs after InitEvent, so the first toggle's listener is already registered when it is
        // switched on.
        m_Ctrl.tog1.NewIsOn = true;
    }

    private void InitEvent()
    {
        EventManager.OnInputNumber.AddEventListener(OnInputNumber);
        EventManager.OnXuanShangSj.AddEventListener(OnXuanShangSj);
        m_Ctrl.tog1.onValueChanged.AddListener(delegate (bool v){
            if (v)
            {
                SetMode(0);
            }
        });
        m_Ctrl.tog2.onValueChanged.AddListener(delegate (bool v){
            if (v)
            {
                SetMode(1);
            }
        });
        m_Ctrl.tog3.onValueChanged.AddListener(delegate (bool v){
            if (v)
            {
                SetMode(2);
            }
        });
        m_Ctrl.tog4.onValueChanged.AddListener(delegate (bool v){
            if (v)
            {
                SetMode(3);
            }
        });
        m_Ctrl.btnJiaGeLeft.onClick.AddListener(() =>
        {
            // Decreasing stops at 0, but SettxtJiaGe then raises any value below the currency's
            // minimum back up to it.
            if (txtJiaGe > 0)
            {
                txtJiaGe--;
                SettxtJiaGe();
            }
        });
        m_Ctrl.btnJiaGeRight.onClick.AddListener(() =>
        {
            // This cap of 99999999 applies to the button only; values coming through OnInputNumber
            // are not checked against it.
            if (txtJiaGe < 99999999)
            {
                txtJiaGe++;
                SettxtJiaGe();
            }
        });
        m_Ctrl.btnFB.onClick.AddListener(() =>
        {
            // The first amount is price minus half the deposit with integer division: price 100 at
            // rate 10 gives deposit 20, so 90, 20 and 100 are shown, followed by the duration in
            // yellow.
            string str = LanguageUtil.GetLanguageMsgByID(40000000032, new object[] { StringUtil.CurrecyToString((ECurrecyType)mode, txtJiaGe - bzj / 2, 24), StringUtil.CurrecyToString((ECurrecyType)mode, bzj, 24), StringUtil.CurrecyToString((ECurrecyType)mode, txtJiaGe, 24), string.Format("<color=#FFFF00>{0}</color>", SetTime()) });
            UIConfirmMsgBoxScreenParam param = new UIConfirmMsgBoxScreenParam(str, (result) =>
            {
                if(result == EResult.Yes)
                {
                    // Publishing happens only when GetCurrency returns true for the full price;
                    // otherwise a rolling tip is shown.
                    if (DataManager.Instance.GetCurrency((ECurrecyType)mode,txtJiaGe))
                    {
                        EventManager.OnFaBuXuanShang.BroadcastMessage(txtJiaGe, mode, time);
                    }
                    else
                    {
                        UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678), true);
                    }
                }
            });
            GameUIManager.Instance.OpenUI<UIConfirmMsgBoxScreen>(param);
        });
        m_Ctrl.btnInputJG.onClick.AddListener(() =>
        {
            GameUIManager.Instance.OpenUI<UIInputNumberPopupScreen>();
        });
    }

    private void InitScreen()
    {
        m_Ctrl.txtJiaGe.text = "0";
        m_Ctrl.txtBaoZheng.text = "0";
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIFaBuXuanShangRightItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = onUpdateCell;
        m_Ctrl.reuseLayout.onSelectCell = onSelectCell;
        // Only durations shorter than overTime are offered; with overTime 300, entries 120, 240
        // and 360 give two cells.
        NowwtaskTimeList.Clear();
        foreach (var itme in wtaskTimeList)
        {
            if(itme < m_Param.overTime)
            {
                NowwtaskTimeList.Add(itme);
            }
        }
        m_Ctrl.reuseLayout.cellCount = NowwtaskTimeList.Count;
        // Selecting cell 0 goes through onSelectCell to that cell's OnClick, which broadcasts its
        // minutes and so fills time.
        SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Geming, m_Ctrl.reuseLayout.SelectCell(0));
    }

    /// <summary>
    /// Toggle index 0 to 3 maps to DENAR, LOCK_DENAR, GOLD and STONE; any other index leaves mode
    /// and icon unchanged but still refreshes the price.
    /// </summary>
    private void SetMode(int toggleIndex)
    {
        switch (toggleIndex)
        {
            case 0:
                m_Ctrl.imgHuobi.sprite = UITool.GetCurrencyImage((int)PilyerCurrenyTpye.EPCT_DENAR);
                mode = (int)PilyerCurrenyTpye.EPCT_DENAR;
                break;
            case 1:
                m_Ctrl.imgHuobi.sprite = UITool.GetCurrencyImage((int)PilyerCurrenyTpye.EPCT_LOCK_DENAR);
                mode = (int)PilyerCurrenyTpye.EPCT_LOCK_DENAR;
                break;
            case 2:
                m_Ctrl.imgHuobi.sprite = UITool.GetCurrencyImage((int)PilyerCurrenyTpye.EPCT_GOLD);
                mode = (int)PilyerCurrenyTpye.EPCT_GOLD;
                break;
            case 3:
                m_Ctrl.imgHuobi.sprite = UITool.GetCurrencyImage((int)PilyerCurrenyTpye.EPCT_STONE);
                mode = (int)PilyerCurrenyTpye.EPCT_STONE;
                break;
        }
        // Switching currency can change both the minimum and the rate, so price and deposit are
        // recomputed.
        SettxtJiaGe();
    }

    /// <summary>
    /// Fills a cell with the duration at the same index in NowwtaskTimeList.
    /// </summary>
    void onUpdateCell(SubScreenBase subScreen, int index)
    {
        (subScreen as UIFaBuXuanShangRightItemScreen).Updata(NowwtaskTimeList[index]);
    }

    void onSelectCell(SubScreenBase subScreen)
    {
        (subScreen as UIFaBuXuanShangRightItemScreen).OnClick();
    }

    private void SettxtJiaGe()
    {
        // Clamping comes first so the shown price and the deposit both use the raised value.
        SetZuiDi();
        m_Ctrl.txtJiaGe.text = txtJiaGe.ToString();
        // checkRate is indexed 0 DENAR, 1 GOLD, 2 LOCK_DENAR, 3 STONE, an order unlike the
        // toggles'; index 0 is kept for any other mode.
        int checkRateNum = checkRate[0];
        switch (mode)
        {
            case (int)PilyerCurrenyTpye.EPCT_DENAR:
                checkRateNum = checkRate[0];
                break;
            case (int)PilyerCurrenyTpye.EPCT_GOLD:
                checkRateNum = checkRate[1];
                break;
            case (int)PilyerCurrenyTpye.EPCT_STONE:
                checkRateNum =checkRate[3];
                break;
            case (int)PilyerCurrenyTpye.EPCT_LOCK_DENAR:
                checkRateNum = checkRate[2];
                break;
        }
        // Rounded up before doubling: price 55 at rate 10 gives ceil(5.5) = 6, so the deposit is
        // 12.
        bzj = (int)Mathf.Ceil(txtJiaGe * (checkRateNum / 100f)) * 2;
        m_Ctrl.txtBaoZheng.text = bzj.ToString();
    }

    void OnInputNumber(long _num)
    {
        // A typed number also goes through the minimum clamp in SettxtJiaGe.
        txtJiaGe = _num;
        SettxtJiaGe();
    }

    private string SetTime()
    {
        string str = "";
        // Same minutes-to-hours formatting as the cell label, returned as text for the
        // confirmation message.
        int _hour = time / 60;
        float _min = (float)(time - _hour * 60) / 60;
        if(_min > 0)
        {
            str = (_hour + _min) + "h";
        }
        else
        {
            str = _hour + "h";
        }
        return str;
    }

    void OnXuanShangSj(int _time)
    {
        time = _time;
    }

    void SetZuiDi()
    {
        // Uses the first entry of the current currency whose value is above the price; a minimum
        // of 50 turns a price of 10 into 50. Entries for other currencies are ignored.
        foreach (var item in wtaskLowLimitValue)
        {
            if(mode == item.currencyType)
            {
                if(txtJiaGe < item.currencyValue)
                {
                    txtJiaGe = item.currencyValue;
                    break;
                }
            }
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Removes the two global event handlers added in InitEvent so they stop calling into this
        // screen after it is destroyed.
        EventManager.OnInputNumber.RemoveListener(OnInputNumber);
        EventManager.OnXuanShangSj.RemoveListener(OnXuanShangSj);
    }
}
