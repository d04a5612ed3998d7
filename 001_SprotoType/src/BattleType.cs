/// <summary>
/// BattleScene.battleType; 3 is the type whose skill bans NetDataManager.IsSkillCanLaunch checks.
/// </summary>
public enum BattleType
{
    WATCH_VIDEO_TYPE = 3,
}
