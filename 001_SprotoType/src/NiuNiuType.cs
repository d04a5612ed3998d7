/// <summary>
/// Six values numbered zero to five, ZhunBei first, Jiesuan last.
/// </summary>
public enum NiuNiuType
{
    ZhunBei,
    Touzhu,
    JiaZhu,
    Fapai,
    LiangPai,
    Jiesuan,
}
