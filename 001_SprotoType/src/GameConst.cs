/// <summary>
/// Holds two public string constants and has no instance state.
/// </summary>
public class GameConst
{
    //数字图片名前缀
    public const string COLOR_r = "r";
    //层名
    public const string STRING_UIROLE = "UIRole";
}
