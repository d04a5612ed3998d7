/// <summary>
/// 设置界面参数扩展
/// </summary>
public class UISettingScreenParam : ScreenParameter
{
    /// <summary>
    /// The settings page to select, fixed when the parameter is built.
    /// </summary>
    public ESettingMode selectMode;
    public UISettingScreenParam(ESettingMode settingMode)
    {
        selectMode = settingMode;
    }
}
