
/// <summary>
/// Exposes seven FuncToggle fields for the battle command panel, one for each command.
/// </summary>
public class UIBattleCmdCtrl : UISubCtrlBase
{
    public FuncToggle atkToggle;

    public FuncToggle skillToggle;

    public FuncToggle captureToggle;

    public FuncToggle bagToggle;

    public FuncToggle defenseToggle;

    public FuncToggle changeRideToggle;

    public FuncToggle escapeToggle;
}
