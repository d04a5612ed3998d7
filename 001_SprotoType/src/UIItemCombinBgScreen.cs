/*
 * Switches the background between two sets of objects as the combine mode changes. It listens to
 * the global OnClickCombinMode event from OnInit until OnDestroy, and applies Combin once at
 * start. Combin and Refining share one look (bg1 on, bg2 off) and Pet and Item share the other. A
 * change within the same pair returns early, so the objects and texts are only rewritten when the
 * mode crosses between the pairs.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIItemCombinBgScreen : SubScreenBase
{
    private UIItemCombinBgCtrl m_Ctrl;
    /// <summary>
    /// Last applied mode. It starts at the enum's default value and is compared before each switch.
    /// </summary>
    private EUIItemCombinMode mode;
    public UIItemCombinBgScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (UIItemCombinBgCtrl)ctrl;
        ButtonEvent();
        OnClickCombinMode(EUIItemCombinMode.Combin);
    }

    private void ButtonEvent()
    {
        EventManager.OnClickCombinMode.AddEventListener(OnClickCombinMode);
    }

    private void OnClickCombinMode(EUIItemCombinMode _mode)
    {
        switch (_mode)
        {
            case EUIItemCombinMode.Combin:
            case EUIItemCombinMode.Refining:
                // Moving between Combin and Refining returns here, before mode is assigned, so
                // mode keeps the earlier value of the pair.
                if (mode == EUIItemCombinMode.Combin || mode == EUIItemCombinMode.Refining)
                    return;
                foreach (var item in m_Ctrl.bg1)
                {
                    item.SetActive(true);
                }
                foreach (var item in m_Ctrl.bg2)
                {
                    item.SetActive(false);
                }
                m_Ctrl.txtInfo.text = LanguageUtil.GetLanguageMsgByID(0);
                // mode still holds the previous mode at this point, not the new one.
                if (mode == EUIItemCombinMode.Combin)
                {
                    m_Ctrl.txtStage.text = LanguageUtil.GetLanguageMsgByID(70424);
                }
                else
                {
                    m_Ctrl.txtStage.text = LanguageUtil.GetLanguageMsgByID(0);
                }
                // In this branch txtInfo ends up showing message 70544, replacing the value set at
                // 636.
                m_Ctrl.txtInfo.text = LanguageUtil.GetLanguageMsgByID(70544);
                break;
            case EUIItemCombinMode.Pet:
            case EUIItemCombinMode.Item:
                // Moving between Pet and Item also returns before mode is updated.
                if (mode == EUIItemCombinMode.Item || mode == EUIItemCombinMode.Pet)
                    return;
                foreach (var item in m_Ctrl.bg1)
                {
                    item.SetActive(false);
                }
                foreach (var item in m_Ctrl.bg2)
                {
                    item.SetActive(true);
                }
                m_Ctrl.txtInfo.text = LanguageUtil.GetLanguageMsgByID(20000000120);
                break;
        }
        // Runs on every path that did not return, so txtStage always ends as message 70424.
        m_Ctrl.txtStage.text = LanguageUtil.GetLanguageMsgByID(70424);
        mode = _mode;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Removing the listener stops the global event from calling into a destroyed screen.
        EventManager.OnClickCombinMode.RemoveListener(OnClickCombinMode);
    }
}
