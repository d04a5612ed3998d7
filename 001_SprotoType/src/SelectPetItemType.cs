/// <summary>
/// Pet is zero and the default; Item is one.
/// </summary>
public enum SelectPetItemType
{
    Pet,
    Item,
}
