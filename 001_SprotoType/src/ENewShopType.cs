/// <summary>
/// Shop goods type, 1 item and 2 pet, as SendGetNewShopGoodByIndex takes it.
/// </summary>
public enum ENewShopType
{
    Item = 1,
    Pet = 2,
}
