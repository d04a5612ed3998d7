/// <summary>
/// Holds one value, NONE, which is zero and the default.
/// </summary>
public enum PaticleAttackEffect
{
    NONE,
}
