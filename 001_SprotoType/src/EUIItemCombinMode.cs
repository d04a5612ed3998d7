/// <summary>
/// Four modes numbered 0 to 3, with Combin first.
/// </summary>
public enum EUIItemCombinMode
{
    Combin,
    Item,
    Pet,
    Refining,
}
