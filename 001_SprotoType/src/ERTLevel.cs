/// <summary>
/// Low is 0 and Mid is 1; no higher level is declared.
/// </summary>
public enum ERTLevel
{
    Low,
    Mid,
}
