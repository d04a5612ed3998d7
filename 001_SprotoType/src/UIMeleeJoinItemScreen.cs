/// <summary>
/// One join-list row: OnInit casts and caches the controller, and Updata later writes the given
/// name into its label.
/// </summary>
public class UIMeleeJoinItemScreen : SubScreenBase
{
    private UIMeleeJoinItemCtrl m_Ctrl;

    public UIMeleeJoinItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIMeleeJoinItemCtrl;
    }

    public void Updata(string name)
    {
        m_Ctrl.txtName.text = name;
    }
}
