/// <summary>
/// Holds one value, BUY, which is zero and the default.
/// </summary>
public enum ShopBoothRecordType
{
    BUY,
}
