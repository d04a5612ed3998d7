/*
 * A popup where the player picks a whole-number amount and confirms it. The chosen amount stays
 * between a minimum and the player's own balance, and it can be changed with -/+ buttons or typed
 * in a separate number-input popup. UISheLongMenDiZhuCtrl holds the widget references. The
 * parameter object carries the confirm callback, the balance, the minimum and the parent
 * UISheLongMenScreen whose countdown this popup mirrors. OnInit depends on m_Ctrl, which
 * OnLoadSuccessed sets. OnInit wires the buttons and starts a scheduler, and OnClose unsubscribes
 * the input event and stops that scheduler.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UISheLongMenDiZhuCtrl : UICtrlBase
{
    public Button btnClose;

    public UIImgHuanPi huanPi;

    public TextMeshProUGUI txtDaDi;
    public TextMeshProUGUI txtMy;

    public Image imgHuobi;

    public Button btnLeft;
    public Button btnRight;
    public Button btnInput;

    public Transform trans;
    
    public Image imgJiShi;
    public TextMeshProUGUI txtJiShi;

    public Button btn;

}

public class UISheLongMenDiZhuScreenParameter : ScreenParameter
{
    public Action<int> action;
    public int myHuoBi;
    public int mindi;

    public UISheLongMenScreen longMenScreen;


    /// <summary>
    /// Stores the four values as given; no checks are made here, so mindi may exceed _myHuoBi.
    /// </summary>
    public UISheLongMenDiZhuScreenParameter(Action<int> _action,int _myHuoBi,int _mindi, UISheLongMenScreen _longMenScreen)
    {
        action = _action;
        myHuoBi = _myHuoBi;
        mindi= _mindi;
        longMenScreen = _longMenScreen;
    }
}

public class UISheLongMenDiZhuScreen : ScreenBase
{
    private UISheLongMenDiZhuCtrl m_Ctrl;
    private UISheLongMenDiZhuScreenParameter m_Param;

    /// <summary>
    /// Amount currently shown and sent on confirm. It starts at mindi. The buttons keep it between
    /// mindi and myHuoBi, and OnInputNumber clamps typed values to the same range.
    /// </summary>
    private int HuoBiNum;

    /// <summary>
    /// Repeating timer that refreshes the countdown display; OnDaoJiShi and OnClose both stop it.
    /// </summary>
    private Scheduler scheduler;

    public UISheLongMenDiZhuScreen(ScreenParameter parameter): base("UISheLongMenDiZhu", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UISheLongMenDiZhuCtrl;

        OnHuanPi();
    }

    /// <summary>
    /// Fills the 14 huanPi slots by index, so the order here must match the order of images in the
    /// prefab's UIImgHuanPi list.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "cow_circular1");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "cow_circular2");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_tishi_3");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_wenzi-kuang");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_btn_quantity");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_btn_quantity");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_plus");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_wenzi-kuang");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "cow_niubi1");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "btn_131");
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UISheLongMenDiZhuScreenParameter;
        InitEvent();
        InitScreen();
    }

    void InitEvent()
    {
        
        // Lets the base class close this screen when btnClose is clicked.
        RegisterScreenClose(m_Ctrl.btnClose);

        // Typed numbers arrive through this global event. OnClose removes the listener so a closed
        // popup stops reacting.
        EventManager.OnInputNumber.AddEventListener(OnInputNumber);

        m_Ctrl.btnLeft.onClick.AddListener(() =>
        {
            // Decrements only while above mindi, so the - button never goes below the minimum.
            if(HuoBiNum > m_Param.mindi)
            {
                HuoBiNum -= 1;
                ShowDi();
            }
        });
        m_Ctrl.btnRight.onClick.AddListener(() =>
        {
            // Increments only while below myHuoBi, so the + button never exceeds the balance.
            if(HuoBiNum < m_Param.myHuoBi)
            {
                HuoBiNum += 1;
                ShowDi();
            }
        });
        m_Ctrl.btnInput.onClick.AddListener(() =>
        {
            // Opens the number-input popup attached to trans. Its result comes back later through
            // OnInputNumber, not through this call.
            SingletonMono<GameUIManager>.Instance.OpenUI<UIInputNumberPopupScreen>(new UIInputNumberPopupParameter(m_Ctrl.trans.gameObject), true);
        });

        m_Ctrl.btn.onClick.AddListener(() => {
            // Hands the current amount to the caller, then closes; a null callback just closes.
            m_Param.action?.Invoke(HuoBiNum);
            CloseSelf();

        });

    }

    void InitScreen()
    {
        m_Ctrl.txtMy.text = m_Param.myHuoBi.ToString();
        // Every opening starts from the minimum amount.
        HuoBiNum = m_Param.mindi;
        ShowDi();

        // Stops a leftover scheduler first so that only one ticks OnDaoJiShi.
        if(scheduler != null)
        {
            scheduler.StopScheduler();
        }
        // The scheduler is bound to ctrl and calls OnDaoJiShi. OnDaoJiShi stops it once the parent
        // countdown runs out.
        scheduler = Scheduler.Get(ctrl, -1, 0.5f, OnDaoJiShi).StartScheduler();
    }

    void OnDaoJiShi()
    {
        // Fill is daojis / ZongJishi; for example, 6 / 15 gives 0.4. Both values are cast to float
        // so the result is a fraction rather than an integer quotient.
        m_Ctrl.imgJiShi.fillAmount = (float)m_Param.longMenScreen.daojis / (float)m_Param.longMenScreen.ZongJishi;
        m_Ctrl.txtJiShi.text = m_Param.longMenScreen.daojis.ToString();
        // Once the parent countdown is at or below zero, the popup closes without invoking the
        // callback.
        if (m_Param.longMenScreen.daojis <= 0)
        {
            if (scheduler != null)
            {
                scheduler.StopScheduler();
            }

            CloseSelf();
        }
    }

    /// <summary>
    /// Clamps the minimum first and the maximum second. If mindi is above myHuoBi, the maximum
    /// wins: with mindi 10, balance 5 and input 3, the value goes 3 → 10 → 5.
    /// </summary>
    void OnInputNumber(long _num)
    {
        if (_num < m_Param.mindi)
        {
            _num = m_Param.mindi;
        }
        if (_num > m_Param.myHuoBi)
        {
            _num = m_Param.myHuoBi;
        }
        // After clamping, the value lies between two ints, so the narrowing cast cannot lose data.
        HuoBiNum = (int)_num;
        ShowDi();
    }

    /// <summary>
    /// The only place txtDaDi is written; every change to HuoBiNum calls it.
    /// </summary>
    void ShowDi()
    {
        m_Ctrl.txtDaDi.text = HuoBiNum.ToString();
    }



    protected override void OnClose()
    {
        base.OnClose();
        EventManager.OnInputNumber.RemoveListener(OnInputNumber);
        if (scheduler != null)
        {
            scheduler.StopScheduler();
        }
    }

}
