/// <summary>
/// Five kinds numbered 0 to 4, starting with Meun.
/// </summary>
public enum EGMUIType
{
    Meun,
    Button,
    Input,
    Custom,
    Toggle,
}
