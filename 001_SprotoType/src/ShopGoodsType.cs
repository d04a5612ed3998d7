/// <summary>
/// Holds one value, PROP, which is zero and the default.
/// </summary>
public enum ShopGoodsType
{
    PROP,
}
