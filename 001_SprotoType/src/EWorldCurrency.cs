/// <summary>
/// Four currency codes numbered 0 to 3, with RMB first.
/// </summary>
public enum EWorldCurrency
{
    RMB,
    TWD,
    HKD,
    USD,
}
