/// <summary>
/// A battle sequence's skill type (BattleSeqEvent.PlayBattleByStep), the server's numbers of the
/// commands it plays: the types that are commands take the BattleCmd value, as the sequence's
/// MAGIC and CAPTURE are compared with BattleCmd there.
/// </summary>
public enum SkillType
{
    PHYSICAL = BattleCmd.ATTACK,
    MAGIC = BattleCmd.MAGIC,
    CALLBACK = BattleCmd.CALL,
    ESCAPE = BattleCmd.ESCAPE,
    MONSTER_EVENT = BattleCmd.EVENT,
    DOT_HOT = BattleCmd.DOT_HOT,
    PET_ESCAPE = BattleCmd.NONOESCAPE,
    REFLEX = BattleCmd.REFLEX,
    BEATBACK = BattleCmd.BEATBACK,
    TRIP = BattleCmd.TRIP,
    HIT_PET,
}
