/// <summary>
/// Four members with default numbering 0 through 3, all prefixed CYDPT.
/// </summary>
public enum DiyPointType
{
    CYDPT_Vitality,
    CYDPT_Power,
    CYDPT_Durable,
    CYDPT_Speed,
}
