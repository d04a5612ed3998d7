/// <summary>
/// Currency codes as in ECurrecyType; k_Diamond is the denar the bourse prices in.
/// </summary>
public enum RewardType
{
    DENAR = 1,
    GOLD = 2,
    STONE = 3,
    LOCK_DENAR = 8,
    ACTIVE = 10,
    SCORE = 11,
    GUILD_DEDICATION = 12,
    k_Diamond = DENAR,
}
