/// <summary>
/// Holds one value, DigReq, which is zero and the default.
/// </summary>
public enum RoleTriggle
{
    DigReq,
}
