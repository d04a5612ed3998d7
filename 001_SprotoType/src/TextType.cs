/// <summary>
/// TMPLinkSet.type: 1 item, 2 pet, 3 role, 4 and 5 the shop goods links that open through
/// SendGetNewShopGoodByIndex(1 or 2).
/// </summary>
public enum TextType
{
    Item = 1,
    Pet = 2,
    Role = 3,
    Supply = 4,
    RandomPkSupply = 5,
}
