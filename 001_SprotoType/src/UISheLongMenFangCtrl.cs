/*
 * Declares a panel with a close button, a title text and four toggles. Its screen only casts the
 * loaded controller on init and wires none of them.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UISheLongMenFangCtrl : UICtrlBase
{
    public Button btnClose;

    public TextMeshProUGUI txtTittle;

    public ToggleBase tog1;
    public ToggleBase tog2;
    public ToggleBase tog3;
    public ToggleBase tog4;

}
public class UISheLongMenFangScreen : ScreenBase
{
    private UISheLongMenFangCtrl m_Ctrl;
    public UISheLongMenFangScreen(ScreenParameter parameter): base("UISheLongMenFang", parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UISheLongMenFangCtrl;
    }
}
