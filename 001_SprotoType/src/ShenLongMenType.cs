/// <summary>
/// Seven values numbered zero to six, ZuoXia first, JiXu last.
/// </summary>
public enum ShenLongMenType
{
    ZuoXia,
    ZhunBei,
    XiaZhu,
    XianShou,
    KanPai,
    FaPai,
    JiXu,
}
