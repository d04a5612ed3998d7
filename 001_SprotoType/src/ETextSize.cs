/// <summary>
/// Font sizes; TMPConfig uses the value as the point size.
/// </summary>
public enum ETextSize
{
    S1 = 20,
    S3 = 24,
    S5 = 28,
    S7 = 32,
    S8 = 34,
}
