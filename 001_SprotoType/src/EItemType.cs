/// <summary>
/// Eight kinds; Other at 0 is what an unset value reads as.
/// </summary>
public enum EItemType
{
    Other,
    Equip,
    Item,
    Cook,
    Material,
    PetEquip,
    Task,
    Currency,
}
