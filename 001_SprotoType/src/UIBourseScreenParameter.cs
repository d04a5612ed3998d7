/// <summary>
/// Screen parameter carrying one bool, jysTiShi, set by its constructor.
/// </summary>
public class UIBourseScreenParameter : ScreenParameter
{
    /// <summary>
    /// 交易所提示
    /// </summary>
    public bool jysTiShi;

    public UIBourseScreenParameter(bool _jysTiShi)
    {
        jysTiShi = _jysTiShi;
    }
}
