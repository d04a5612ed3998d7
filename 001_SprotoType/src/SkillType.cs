public enum SkillType
{
    PHYSICAL,
    MAGIC,
    DOT_HOT,
    ESCAPE,
    PET_ESCAPE,
    TRIP,
    MONSTER_EVENT,
    CALLBACK,
    HIT_PET,
    BEATBACK,
    REFLEX,
}
