/// <summary>
/// NONE is zero and the default; UP is one.
/// </summary>
public enum ShopBoothOperate
{
    NONE,
    UP,
}
