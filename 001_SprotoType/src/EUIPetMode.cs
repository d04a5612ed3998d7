/// <summary>
/// Seven modes; DialogButton opens the pet screen with Warehouse, value 1.
/// </summary>
public enum EUIPetMode
{
    Pet,
    Warehouse,
    Manual,
    newPet,
    NewManual,
    NewWarehouse,
    HuiShou,
}
