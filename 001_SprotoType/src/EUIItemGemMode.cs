/// <summary>
/// None is 0; Lock, UnLock and Setup follow as 1 to 3.
/// </summary>
public enum EUIItemGemMode
{
    None,
    Lock,
    UnLock,
    Setup,
}
