/// <summary>
/// Emoji is 0 and the default; Item is 1 and Pet is 2.
/// </summary>
public enum EUIChatInputMode
{
    Emoji,
    Item,
    Pet,
}
