/// <summary>
/// Three values, A, B and C, numbered zero to two.
/// </summary>
public enum RefineryManualType
{
    A,
    B,
    C,
}
