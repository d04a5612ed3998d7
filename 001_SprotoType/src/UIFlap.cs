/*
 * Defines a message sub-screen that shows a line of text and sizes its panel by the text's length.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIFlapScreenCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtContent;
}

public class UIFlapScreen : SubScreenBase
{
    public UIFlapScreenCtrl m_Ctrl;
    public UIFlapScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    {
        m_Ctrl = ctrl as UIFlapScreenCtrl;
    }

    public void UpdateScreen(string content)
    {
        m_Ctrl.txtContent.text = content;
        // Text under 20 characters gets a fixed 600×60 box with the size fitter off; a
        // 12-character message, for example, gets that box, while longer text lets
        // ContentSizeFitter size it.
        if (content.Length < 20)
        {
            ctrl.gameObject.GetComponent<ContentSizeFitter>().enabled = false;
            ctrl.rectTransform().sizeDelta = new Vector2(600, 60);
        }
        else
        {
            ctrl.gameObject.GetComponent<ContentSizeFitter>().enabled = true;
        }

        // Forces the layout to recalculate at once so the new size applies this frame.
        LayoutRebuilder.ForceRebuildLayoutImmediate(m_Ctrl.rectTransform());

    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Unity's object check, so the destroy is skipped when the GameObject is already gone.
        if (m_Ctrl.gameObject)
        {
            Object.Destroy(m_Ctrl.gameObject);
        }
    }
}
