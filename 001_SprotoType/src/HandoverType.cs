/// <summary>
/// Base is 0 and Warehouse is 1, with Base as the default.
/// </summary>
public enum HandoverType
{
    Base,
    Warehouse,
}
