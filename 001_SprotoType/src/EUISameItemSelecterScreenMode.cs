/// <summary>
/// Item, Equip and Pet take the values 0, 1 and 2.
/// </summary>
public enum EUISameItemSelecterScreenMode
{
    Item,
    Equip,
    Pet,
}
