/// <summary>
/// None is 0, so an unset EBagMode field reads as None.
/// </summary>
public enum EBagMode
{
    None,
    Normal,
    Editor,
    Delete,
}
