/// <summary>
/// Three values: Once is zero, LOOP one, Repeat two.
/// </summary>
public enum PlayMode
{
    Once,
    LOOP,
    Repeat,
}
