/// <summary>
/// ItemInfo.itemStorge: 0 the bag, 41 to 50 the equipment slots in RoleAttr order.
/// </summary>
public enum ItemStorge
{
    NONE = -1,
    BAG = 0,
    WEAPON = 41,
    SHIELD = 42,
    HEAD = 43,
    ARMOR = 44,
    SHOES = 45,
    BELT = 46,
    GLOVE = 47,
    NECKLACE = 48,
    RING = 49,
    AMULET = 50,
}
