/// <summary>
/// SpecilPara.type, the kind of a parameter of a system notice.
/// </summary>
public class SpecilParaType
{
    /// <summary>
    /// Plain long constants rather than an enum, so they compare directly with a long field; codes
    /// run without gaps from 0 for STRING to 16 for DAY_TASK.
    /// </summary>
    public const long STRING = 0;
    public const long ITEM = 1;
    public const long PET = 2;
    public const long PET_2 = 3;
    public const long NPC = 4;
    public const long MANOR = 5;
    public const long CURRENY = 6;
    public const long TASK = 7;
    public const long MAP = 8;
    public const long GAMEPLAY = 9;
    public const long AVATAR = 10;
    public const long TITLE = 11;
    public const long MAGIC = 12;
    public const long SKILL = 13;
    public const long TIME = 14;
    public const long CITY_NPC = 15;
    public const long DAY_TASK = 16;
}
