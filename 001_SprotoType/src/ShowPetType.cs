/// <summary>
/// Three values: bag zero, warehouse one, warehouseBag two.
/// </summary>
public enum ShowPetType
{
    bag,
    warehouse,
    warehouseBag,
}
