/// <summary>
/// Vertical is 0 and Horizontal is 1, with Vertical as the default.
/// </summary>
public enum LayourDir
{
    Vertical,
    Horizontal,
}
