/// <summary>
/// Item, Pet and Achieve, valued 0 to 2 in that order.
/// </summary>
public enum EUIChatHyperLink
{
    Item,
    Pet,
    Achieve,
}
