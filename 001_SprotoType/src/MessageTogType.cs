/// <summary>
/// Tab j of UIMessageScreen is j + 1.
/// </summary>
public enum MessageTogType
{
    family = 1,
    PVP,
    friend,
    exchange,
    team,
}
