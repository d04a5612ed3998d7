/// <summary>
/// Fills a UISetCurrecy. Callers build it with new and call SetCurrecy without Init, so it reads
/// the control itself.
/// </summary>
public class UISetCurrecyScreen : SubScreenBase
{
    public UISetCurrecyScreen(UISubCtrlBase _ctrl, ScreenParameter parameter = null) : base(_ctrl, parameter)
    {
    }

    /// <summary>
    /// num is shown as given, e.g. a balance or a tax such as "5%".
    /// </summary>
    public void SetCurrecy(ECurrecyType type, string num)
    {
        (ctrl as UISetCurrecy).txt.text = StringUtil.CurrecyToString(type, num);
    }
}
