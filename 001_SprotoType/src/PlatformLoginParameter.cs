/// <summary>
/// 平台登录界面参数
/// </summary>
public class PlatformLoginParameter : ScreenParameter
{
    public LoginMode loginMode;
    /// <summary>
    /// Carries the login mode the platform login screen opens with.
    /// </summary>
    public PlatformLoginParameter (LoginMode mode)
    {
        loginMode = mode;
    }
}
