/// <summary>
/// 显示温署框按钮枚举，其中的值是为了一个窗口能显示多个按钮
/// </summary>
public enum ButtonEnum
{
    /// <summary>
    /// Each value is its own bit, so buttons combine with |. NONE is 1, not 0.
    /// </summary>
    NONE    = 1 << 0, 
    OK      = 1 << 1,
    CANCEL  = 1 << 2,
    PREV    = 1 << 3, 
    NEXT    = 1 << 4,
}

public enum ButtonTypes
{
    NotDefined = 0,
    Previous = 1,
    Next = 2,
}
