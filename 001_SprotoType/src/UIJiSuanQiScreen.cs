/*
 * Runs a numeric keypad screen that lets a caller collect a number up to a cap. The caller passes
 * a cap, an anchor transform and a callback in UIJiSuanQiScreenParameter. OnLoadSuccessed binds
 * the ctrl and reskins it. OnInit then reads the parameter, moves the panel to the anchor, resets
 * the display to 0 and wires the buttons. Digit presses build the value and clamp it to the cap,
 * clear resets it, and confirm passes the value to the callback before closing the screen.
 */
using System;
using UnityEngine;

/// <summary>
/// 计算器界面参数类
/// </summary>
public class UIJiSuanQiScreenParameter : ScreenParameter
{
    public int max;
    public long nowNum;
    public Transform trans;
    public Action<long> action;

    public UIJiSuanQiScreenParameter(int _max, long _nowNum, Transform _trans, Action<long> _action)
    {
        this.max = _max;
        this.nowNum = _nowNum;
        this.trans = _trans;
        this.action = _action;
    }
}

/// <summary>
/// 计算器界面
/// </summary>
public class UIJiSuanQiScreen : ScreenBase
{
    UIJiSuanQiCtrl m_Ctrl;
    UIJiSuanQiScreenParameter m_Param;
    /// <summary>
    /// The number being entered. It is reset to 0 in OnInit and by clear, grows only through digit
    /// appends, and never exceeds m_Param.max.
    /// </summary>
    long showNum;

    public UIJiSuanQiScreen(ScreenParameter parameter)
       : base(UIConst.UIJiSuanQi, parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();

        // The cast yields null if the loaded ctrl is not a UIJiSuanQiCtrl, and OnHuanPi would then
        // throw.
        m_Ctrl = this.ctrl as UIJiSuanQiCtrl;

        OnHuanPi();
    }

    void OnHuanPi()
    {
        // Slots 0 to 13 of the skin image set must exist. Each slot gets a sprite from the same
        // bundle, and slot 1 uses a different sprite name from the rest.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_public");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_wirte");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_public");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_public");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_public");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_public");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_public");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_public");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_public");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_public");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_public");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_public");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_public");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_public");
    }

    protected override void OnInit()
    {
        base.OnInit();

        // The parameter must be a UIJiSuanQiScreenParameter, because its trans, max and action are
        // read below and in the listeners.
        m_Param = this.param as UIJiSuanQiScreenParameter;

        // Places the panel at the anchor's world position, so the keypad appears where the
        // caller's transform is.
        this.m_Ctrl.trans.position = m_Param.trans.position;

        showNum = 0;
        m_Ctrl.txtShow.text = showNum.ToString();

        this.InitEvent();
    }

    #region (界面初始化)初始化
    private void InitEvent()
    {
        for (int i = 0; i < m_Ctrl.btnNum.Count; i++)
        {
            // Copying the loop index gives each listener its own digit instead of the final loop
            // value.
            int digit = i;
            m_Ctrl.btnNum[i].onClick.AddListener(delegate ()
            {
                OnClick(digit);
            });
        }

        m_Ctrl.txtZreo.onClick.AddListener(delegate ()
        {
            showNum = 0;
            m_Ctrl.txtShow.text = showNum.ToString();
        });

        m_Ctrl.txtOk.onClick.AddListener(delegate ()
        {
            // The callback is optional, and confirm closes the screen whether or not one was
            // supplied.
            m_Param.action?.Invoke(showNum);
            this.CloseSelf();
        });
    }

    private void OnClick(int _num)
    {
        // Appends the digit in base 10, for example 12 followed by 3 gives 123. Since showNum
        // stays at or below an int max, times 10 plus 9 cannot overflow a long.
        showNum = showNum * 10 + _num;

        // With max 50, 123 is clamped to 50. Any further digit then gives at least 500, which
        // clamps back to 50, so the value stays at the cap until cleared.
        if (showNum > m_Param.max)
        {
            showNum = m_Param.max;
        }

        m_Ctrl.txtShow.text = showNum.ToString();
    }
    #endregion
}
