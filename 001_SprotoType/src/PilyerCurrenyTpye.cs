/// <summary>
/// Currency codes as in ECurrecyType.
/// </summary>
public enum PilyerCurrenyTpye
{
    EPCT_DENAR = 1,
    EPCT_GOLD = 2,
    EPCT_STONE = 3,
    EPCT_LOCK_DENAR = 8,
    EPCT_ACTION = 10,
}
