/*
 * A UI screen that, once loaded, assigns named sprites from one asset bundle to the images of its
 * control, builds a left and a right sub-screen, and records the most recent Role delivered by the
 * OnWaiGuaRole event. OnLoadSuccessed stores the typed control that later steps read through
 * m_Ctrl. OnInit wires the close button and subscribes to the event, and OnClose removes that
 * subscription.
 */
using UnityEngine;

public class UIModifierScreen : ScreenBase
{
    /// <summary>
    /// Set only in OnLoadSuccessed; OnHuanPi, InitEvent and InitScreen all dereference it, so it
    /// must be assigned before they run.
    /// </summary>
    private UIModifierCtrl m_Ctrl;
    public UIModifierScreen(ScreenParameter parameter) : base("UIModifier", parameter)
    {
    }

    private UIModifierLeftScreen leftScreen;
    private UIModifierRightScreen rightScreen;

    // Sprite name per image index; null leaves that image untouched.
    private static readonly string[] HuanPiSprites =
    {
        "wg_bg_word", "wg_title", "wg_icon_ass", "wg_bt_close", "wg_public", "wg_wirte_circle", "wg_black_circle", "wg_public", "wg_public", null,
        null, "wg_public", "wg_bg_word", "wg_wirte", "wg_yes", "wg_wirte", "wg_yes", "wg_wirte", "wg_yes", "wg_wirte",
        "wg_yes", "wg_public", "wg_bg_word", "wg_wirte", "wg_yes", "wg_wirte", "wg_yes", "wg_wirte", "wg_yes", "wg_wirte",
        "wg_yes", "wg_wirte", "wg_yes", "wg_public", "wg_bg_word", "wg_wirte", "wg_yes", "wg_huise", "wg_public", "wg_public",
        "wg_add", "wg_huise", "wg_public", "wg_public", "wg_add", "wg_public", "wg_bg_word", "wg_huise", "wg_public", "wg_public",
        "wg_add", "wg_huise", "wg_public", "wg_public", "wg_add", "wg_wirte", "wg_public", "wg_tranger", "wg_public", "wg_bg_word",
        "wg_wirte", "wg_yes", "wg_wirte", "wg_yes", "wg_wirte", "wg_yes", "wg_wirte", "wg_yes", "wg_wirte", "wg_yes",
        "wg_huise", "wg_public", "wg_tranger", "wg_public", "wg_bg_word", "wg_wirte", "wg_yes", "wg_wirte", "wg_yes", "wg_wirte",
        "wg_public", "wg_tranger", "wg_wirte", "wg_yes", "wg_wirte", "wg_yes", "wg_wirte", "wg_yes", "wg_wirte", "wg_yes",
        "wg_public", "wg_huise", "wg_public", "wg_public", "wg_public", "wg_public", "wg_public", "wg_public", null, "wg_public",
        "wg_bg_word", "wg_wirte", "wg_yes", "wg_wirte", "wg_public", "wg_tranger", "wg_public", "wg_wirte", "wg_public", "wg_tranger",
        "wg_public", "wg_bg_word", "wg_wirte", "wg_yes", "wg_wirte", "wg_public", "wg_tranger", "wg_public", "wg_wirte", "wg_public",
        "wg_tranger", "wg_public", "wg_bg_word", "wg_wirte", "wg_yes", "wg_wirte", "wg_public", "wg_tranger", "wg_public", "wg_wirte",
        "wg_wirte", "wg_public", "wg_wirte", "wg_public", "wg_wirte", "wg_yes", "wg_wirte", "wg_public", "wg_tranger", "wg_wirte",
        "wg_public", "wg_wirte", "wg_public", "wg_wirte", "wg_public", "wg_wirte", "wg_yes", "wg_wirte", "wg_public", "wg_wirte",
        "wg_public", "wg_wirte", "wg_public", "wg_wirte", "wg_yes", "wg_wirte", "wg_wirte", "wg_add", "wg_wirte", "wg_yes",
        "wg_public", "wg_bg_word", "wg_wirte", "wg_yes", "wg_wirte", "wg_public", "wg_tranger", "wg_wirte", "wg_public", "wg_wirte",
        "wg_yes", "wg_wirte", "wg_public", "wg_tranger", "wg_wirte", "wg_public", "wg_wirte", "wg_yes", "wg_wirte", "wg_public",
        "wg_public", "wg_bg_word", "wg_wirte", "wg_yes", "wg_wirte", "wg_public", "wg_tranger", "wg_public", "wg_wirte", "wg_yes",
        "wg_public", null, "wg_public", "wg_bg_word", "wg_wirte", "wg_yes", "wg_wirte", "wg_public", "wg_tranger", "wg_wirte",
        "wg_yes", "wg_wirte", "wg_public", "wg_tranger", "wg_wirte", "wg_yes", "wg_public", "wg_wirte", "wg_yes", "wg_public",
        "wg_wirte", "wg_yes", null, "wg_public", "wg_bg_word", "wg_wirte", "wg_yes", "wg_wirte", "wg_yes", "wg_public",
        "wg_add", "wg_wirte", "wg_public", "wg_tranger", "wg_wirte", "wg_public", "wg_tranger", "wg_wirte", "wg_public", "wg_public",
        "wg_bg_word", "wg_wirte", "wg_yes", "wg_wirte", "wg_public", "wg_wirte", "wg_public", "wg_wirte", "wg_public", "wg_wirte",
        "wg_public", "wg_tranger", "wg_wirte", "wg_public", "wg_tranger", "wg_public", "wg_public", "wg_huise", "wg_public", "wg_public",
        "wg_public", "wg_public", "wg_public", "wg_public", null, "wg_public", "wg_bg_word", "wg_wirte", "wg_yes", "wg_wirte",
        "wg_yes", "wg_huise", "wg_public", "wg_tranger", "wg_wirte", "wg_public", "wg_wirte", "wg_wirte", "wg_wirte", "wg_wirte",
        "wg_public", "wg_public", "wg_public", "wg_lajitong", "wg_public", "wg_public", "wg_wirte", "wg_public", "wg_tranger", null,
        "wg_public", "wg_bg_word", "wg_wirte", "wg_public", "wg_tranger", "wg_wirte", "wg_public", "wg_tranger", "wg_wirte", "wg_public",
        "wg_tranger", "wg_wirte", "wg_public", "wg_tranger", "wg_wirte", "wg_public", "wg_tranger", "wg_public", "wg_public", "wg_bg_word",
        "wg_wirte", "wg_yes", "wg_public", "wg_wirte", "wg_yes", "wg_wirte", "wg_yes"
    };

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // The as cast gives null when ctrl is not a UIModifierCtrl, and OnHuanPi on the next line
        // would then throw on m_Ctrl.huanPi.
        m_Ctrl = ctrl as UIModifierCtrl;
        OnHuanPi();
    }

    private void OnHuanPi()
    {
        // Entry 0 loads "wg_bg_word" into images[0]. An entry at index 9 is null, so images[9]
        // keeps whatever sprite it already had.
        for (int i = 0; i < HuanPiSprites.Length; i++)
        {
            if (HuanPiSprites[i] == null)
            {
                continue;
            }
            // The bundle name is looked up again for every non-null entry. All sprites come from
            // the bundle returned for "uispr_uiwaigua".
            m_Ctrl.huanPi.images[i].image.sprite=SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
              SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), HuanPiSprites[i]);
        }
    }

    protected override void OnInit()
    {
        base.OnInit();
        // Events are wired before the sub-screens are created. Both steps read m_Ctrl.
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        // Hands the close button to the base class, which decides what a click on it does.
        RegisterScreenClose(m_Ctrl.btnClose);
        // This subscription is removed in OnClose. Each OnInit without a matching OnClose adds
        // another listener.
        EventManager.OnWaiGuaRole.AddEventListener(OnWaiGuaRole);
    }

    private void InitScreen()
    {
        // The null checks create each sub-screen at most once for this instance, even if
        // InitScreen runs again.
        if (leftScreen == null)
        {
            // The sub-screen is built on the leftCtrl part of this screen's control, and null is
            // passed as its second argument.
            leftScreen = CreateSubScreen<UIModifierLeftScreen>(m_Ctrl.leftCtrl,null);
        }
        if (rightScreen == null)
        {
            rightScreen = CreateSubScreen<UIModifierRightScreen>(m_Ctrl.rightCtrl, null);
        }
    }
    /// <summary>
    /// Holds the last Role received through OnWaiGuaRole. It stays null until that event fires
    /// after InitEvent, and it is left unchanged when the screen closes.
    /// </summary>
    public Role role;
    private void OnWaiGuaRole(Role _role)
    {
        role = _role;
    }
    protected override void OnClose()
    {
        // The base close runs before the listener is removed, so OnWaiGuaRole can still assign
        // role while base.OnClose executes.
        base.OnClose();
        EventManager.OnWaiGuaRole.RemoveListener(OnWaiGuaRole);
    }
}
