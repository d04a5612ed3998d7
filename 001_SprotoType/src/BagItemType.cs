public enum BagItemType
{
    /// <summary>
    /// ITEM is 0, so an unset BagItemType counts as a normal item.
    /// </summary>
    ITEM,       //普通物品
    EMPTY_ITEM, //空白的格子
    LOCK_ITEM,  //未开启的格子
}
