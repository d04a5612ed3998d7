/// <summary>
/// Currency codes, the numbers of the config currency enums and StringUtil.GetCurrecySymbol: 1
/// denar, 2 gold, 3 stone, 8 lockDenar, 10 active, 11 score.
/// </summary>
public enum ECurrecyType
{
    Diamond = 1,
    OnLine = 2,
    Stone = 3,
    Medal = 8,
    Active = 10,
    Score = 11,
    Gold = OnLine,
    GOLD = OnLine,
    DIAMOND = Diamond,
    CRYSTAL = Stone,
    UnBindDiamond = 12,
    Shitubi,
    LPMONEY,
    JieRi,
    JieRiScores,
    Mowang,
    ScoreMowang,
    ScorePicecee,
}
