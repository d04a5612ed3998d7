/*
 * A bet popup that lets the player choose a stake. The stake starts at the base bet di and can
 * rise to the smaller of the balance and ten times di. It is adjusted with -/+ buttons or typed in
 * a number-input popup, and it is returned through the callback on confirm. The parameter also
 * carries a currency index for the icon and the parent UISheLongMenScreen whose countdown drives a
 * repeating scheduler. OnInit fills the display and wires events before it sets num and maxNum;
 * the click handlers read those fields only when clicked, so this order still works. Reaching zero
 * on the countdown closes the popup without betting.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UISheLongMenKanPaiCtrl : UICtrlBase
{
    public Button btnClose;

    public UIImgHuanPi huanPi;

    public Button btnLeft;
    public Button btnRight;
    public Button btnInput;

    public TextMeshProUGUI txtNum;
    public Transform trans;
    public TextMeshProUGUI txtMyNum;

    public Image imgHuoBi;

    public Button btn;

    public Image imgJiShi;
    public TextMeshProUGUI txtJiShi;

}

public class UISheLongMenKanPaiScreenParameter : ScreenParameter
{
    /// <summary>
    /// 底注
    /// </summary>
    public int di;
    /// <summary>
    /// Appended to "cow_niubi" to build the sprite name for imgHuoBi; for example, 2 gives
    /// "cow_niubi2".
    /// </summary>
    public int huoBi;
    /// <summary>
    /// 我的金额
    /// </summary>
    public int myHuoBi;
    /// <summary>
    /// Receives the final stake when the confirm button is clicked.
    /// </summary>
    public Action<int> action;
    public UISheLongMenScreen longMenScreen;
    /// <summary>
    /// Stores the arguments as given, without validation.
    /// </summary>
    public UISheLongMenKanPaiScreenParameter(int _di,int _huoBi,int _myHuoBi,Action<int> _action,UISheLongMenScreen _longMenScreen)
    {
        di = _di;
        huoBi = _huoBi;
        myHuoBi = _myHuoBi;
        action = _action;
        longMenScreen = _longMenScreen;
    }
}

public class UISheLongMenKanPaiScreen : ScreenBase
{
    private UISheLongMenKanPaiCtrl m_Ctrl;
    private UISheLongMenKanPaiScreenParameter m_Param;

    //默认押注金额
    private int num;

    /// <summary>
    /// Upper limit for num, set in OnInit as the smaller of myHuoBi and di * 10.
    /// </summary>
    private int maxNum;

    /// <summary>
    /// Repeating countdown timer that OnDaoJiShi stops when time runs out.
    /// </summary>
    private Scheduler scheduler;

    public UISheLongMenKanPaiScreen(ScreenParameter parameter): base("UISheLongMenKanPai", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UISheLongMenKanPaiCtrl;

        OnHuanPi();
    }

    /// <summary>
    /// Fills the 14 huanPi slots by index; the order must match the prefab's image list.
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
        m_Param = param as UISheLongMenKanPaiScreenParameter;
        // InitScreen shows m_Param.di directly, which equals the starting value num receives two
        // lines later.
        InitScreen();
        InitEvent();

        num = m_Param.di;
        // With di 5: a balance of 30 gives maxNum 30, and a balance of 80 gives 50. A balance
        // below di makes maxNum smaller than di.
        maxNum = m_Param.myHuoBi > m_Param.di * 10 ? m_Param.di * 10 : m_Param.myHuoBi;
    }

    void InitScreen()
    {
        // The sprite name depends on huoBi, so the bundle must contain a sprite for each huoBi
        // value used.
        m_Ctrl.imgHuoBi.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "cow_niubi"+ m_Param.huoBi);

        m_Ctrl.txtNum.text = m_Param.di.ToString();
        m_Ctrl.txtMyNum.text = m_Param.myHuoBi.ToString();

        // Stops any earlier scheduler so only one instance calls OnDaoJiShi.
        if (scheduler != null)
        {
            scheduler.StopScheduler();
        }
        scheduler = Scheduler.Get(ctrl, -1, 0.5f, OnDaoJiShi).StartScheduler();
    }

    /// <summary>
    /// Mirrors the parent's daojis against ZongJishi as a fill ratio and a number; at zero or below
    /// it stops the timer and closes without invoking the callback.
    /// </summary>
    void OnDaoJiShi()
    {
        m_Ctrl.imgJiShi.fillAmount = (float)m_Param.longMenScreen.daojis / (float)m_Param.longMenScreen.ZongJishi;
        m_Ctrl.txtJiShi.text = m_Param.longMenScreen.daojis.ToString();
        if(m_Param.longMenScreen.daojis <= 0)
        {
            if(scheduler != null)
            {
                scheduler.StopScheduler();
            }

            CloseSelf();
        }
    }

    void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);

        EventManager.OnInputNumber.AddEventListener(OnInputNumber);

        // Passes the current stake to the caller and then closes.
        m_Ctrl.btn.onClick.AddListener(() => {
            m_Param.action?.Invoke(num);
            CloseSelf();
        });

        m_Ctrl.btnLeft.onClick.AddListener(() =>
        {
            // The - button stops at di, so it never goes below the base bet.
            if(num > m_Param.di)
            {
                num--;
                m_Ctrl.txtNum.text = num.ToString();
            }
        });
        m_Ctrl.btnRight.onClick.AddListener(() =>
        {
            // The + button stops at maxNum.
            if (num < maxNum)
            {
                num++;
                m_Ctrl.txtNum.text = num.ToString();
            }
        });
        // Opens the number-input popup under trans; the typed value returns through OnInputNumber.
        m_Ctrl.btnInput.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIInputNumberPopupScreen>(new UIInputNumberPopupParameter(m_Ctrl.trans.gameObject), true);
        });
    }

    void OnInputNumber(long _num)
    {
        // The long is narrowed to int before clamping, so a value outside the int range keeps only
        // its low 32 bits (4294967301 becomes 5), and that result is then clamped.
        num = (int)_num;
        if (num < m_Param.di)
        {
            num = m_Param.di;
        }
        // The maximum is applied last, so when maxNum is below di the result is maxNum.
        if (num > maxNum)
        {
            num = maxNum;
        }
        m_Ctrl.txtNum.text = num.ToString();
    }

    /// <summary>
    /// Only the input-event listener is removed here.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        EventManager.OnInputNumber.RemoveListener(OnInputNumber);
    }
}
