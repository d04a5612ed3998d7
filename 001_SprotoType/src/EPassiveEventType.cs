/// <summary>
/// Injured is the sole member, with value 0.
/// </summary>
public enum EPassiveEventType
{
    Injured,
}
