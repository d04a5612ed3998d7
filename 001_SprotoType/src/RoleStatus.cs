/// <summary>
/// RoleAttr.status: 0 idle, 1 in battle, 2 watching.
/// </summary>
public enum RoleStatus
{
    ROLE_STATUS_IDLE = 0,
    OUT_BATTLE = 1,
    AWAY = 2,
    TRADE,
    OFFLINE,
    DIZZINESS,
    DIE,
    ROLE_BATTLE_STATUS_WIN,
    ROLE_BATTLE_STATUS_FAIL,
    ROLE_BATTLE_STATUS_FAILHANDLE,
    ROLE_BATTLE_STATUS_QUIT,
    ROLE_BATTLE_STATUS_COMPLETE,
}
