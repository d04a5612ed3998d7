/// <summary>
/// Vertical is the sole member, with value 0.
/// </summary>
public enum GradientDirection
{
    Vertical,
}
