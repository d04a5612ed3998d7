/*
 * Wraps a prompt sub-control with one text field. UpdateScreen writes its content and needs OnInit
 * to have cast the control first.
 */
using TMPro;
using UnityEngine;

/// <summary>
/// 通用的单个提示界面脚本
/// </summary>
public class UICommonPrompt : UISubCtrlBase
{
    public TextMeshProUGUI txtContent;
}

public class UICommonPromptScreen : SubScreenBase
{
    private UICommonPrompt m_Ctrl;

    public UICommonPromptScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (UICommonPrompt) ctrl;
    }

    /// <param name="content">内容</param>
    public void UpdateScreen(string content)
    {
        m_Ctrl.txtContent.text = content;
    }
}
