/// <summary>
/// Equip, value 0, is what DialogButton's killItem case passes.
/// </summary>
public enum EUIItemCombinType
{
    Equip,
    Gem,
    Item,
    Pet,
}
