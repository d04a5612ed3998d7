/// <summary>
/// Wraps one manor button control. Once OnInit has cast the control, Updata sets the button's label
/// text.
/// </summary>
public class UINewspaperLeftManorScreen : SubScreenBase
{
    public UINewspaperLeftManorCtrl m_Ctrl;

    public UINewspaperLeftManorScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewspaperLeftManorCtrl;
    }
    public void Updata(string str)
    {
        m_Ctrl.txt.text = str;
    }
}
