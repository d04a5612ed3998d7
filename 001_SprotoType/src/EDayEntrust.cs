/// <summary>
/// ITEM is set to 1, so the default value 0 has no name.
/// </summary>
public enum EDayEntrust
{
    ITEM = 1,
}
