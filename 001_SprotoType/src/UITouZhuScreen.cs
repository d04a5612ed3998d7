/*
 * Stake picker. The user chooses a count between the minimum zuiDi and the most the balance
 * allows, and the confirm button passes it to the caller's action. Each unit costs 6, shown as
 * num*5 frozen plus num*6 total, so MaxNum is the balance divided by 6. The count can be stepped
 * with buttons or typed into a number popup, whose value comes back through OnInputNumber.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using System;

public class UITouZhuCtrl : UICtrlBase
{
    public UnityEngine.UI.Button btnClose;
    public Image imgHuoBi;
    public TextMeshProUGUI txtMy;
    public UnityEngine.UI.Button btnLeft;
    public UnityEngine.UI.Button btnRight;
    public TextMeshProUGUI txtShuru;
    public Transform trans;
    public Button btn;
    public Button input;
    public TextMeshProUGUI txtDongJie;
    public TextMeshProUGUI txtAll;
}
public class UITouZhuScreenParameter : ScreenParameter
{
    public int huobi;
    public int myHuobi;
    public int zuiDi;
    /// <summary>
    /// Called with the chosen count when the user confirms.
    /// </summary>
    public Action<int> action;

    public UITouZhuScreenParameter(int _huobi,int _myhuobi,int _zuiDi,Action<int> _action)
    {
        huobi = _huobi;
        myHuobi = _myhuobi;
        zuiDi = _zuiDi;
        action = _action;
    }

}
public class UITouZhuScreen : ScreenBase
{
    private UITouZhuCtrl m_Ctrl;
    private UITouZhuScreenParameter m_Param;
    private int num;
    private int MaxNum;

    public UITouZhuScreen(ScreenParameter parameter) : base("UITouZhu", parameter)
    {
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UITouZhuCtrl;
        m_Param = param as UITouZhuScreenParameter;

        // Integer division: a balance of 100 allows 16.
        MaxNum = m_Param.myHuobi / 6;
        // huobi 1 picks the first cow icon; any other value picks the second.
        if (m_Param.huobi == 1)
        {
            m_Ctrl.imgHuoBi.sprite = UIAtlasManager.Instance.GetUICowSprite("cow_niubi1");
        }
        else
        {
            m_Ctrl.imgHuoBi.sprite = UIAtlasManager.Instance.GetUICowSprite("cow_niubi2");
        }

        num = m_Param.zuiDi;
        m_Ctrl.txtMy.text = m_Param.myHuobi.ToString();
        ShouNum();
        InitEvent();
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        EventManager.OnInputNumber.AddEventListener(OnInputNumber);
        // Each button steps by one and stops at zuiDi or MaxNum.
        m_Ctrl.btnLeft.onClick.AddListener(()=>
        {
            if (num>m_Param.zuiDi)
            {
                num--;
                ShouNum();
            }
        });

        m_Ctrl.btnRight.onClick.AddListener(() =>
        {
            if (num < MaxNum)
            {
                num++;
                ShouNum();
            }
        });

        m_Ctrl.btn.onClick.AddListener(()=>
        {
            //调用事件回调把当前数量传出去
            m_Param.action?.Invoke(num);
            CloseSelf();
        });

        m_Ctrl.input.onClick.AddListener(()=>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIInputNumberPopupScreen>(new UIInputNumberPopupParameter(false), true);

        });

    }

    private void ShouNum()
    {
        m_Ctrl.txtShuru.text = num.ToString();
        m_Ctrl.txtDongJie.text = (num * 5).ToString();
        m_Ctrl.txtAll.text = (num * 6).ToString();
    }

    /// <summary>
    /// Clamps typed input to [zuiDi, MaxNum], lower bound first, so if zuiDi exceeds MaxNum the
    /// result is MaxNum. Example: zuiDi 2, MaxNum 16 and input 40 give 16. The cast to int comes
    /// after clamping, so it cannot overflow.
    /// </summary>
    private void OnInputNumber(long _num)
    {
        if (_num < m_Param.zuiDi)
        {
            _num = m_Param.zuiDi;
        }
        if (_num>MaxNum)
        {
            _num = MaxNum;
        }
        num = (int)_num;
        ShouNum();

    }

    protected override void OnClose()
    {
        base.OnClose();
        EventManager.OnInputNumber.RemoveListener(OnInputNumber);
    }
}
