/// <summary>
/// Single member with value 0, which is also the default.
/// </summary>
public enum Item_ePetHandle
{
    Item_PetG_ReloveGem,
}
