/// <summary>
/// UIMeleeTime's actions of RandomPkRec_JoinorLeaveRandomPk, after the join (1, UIMeleeJoin's btnStart):
/// Accept leaves the melee (its btn 退出), Refuse leaves the role in it as it is (btnClose).
/// </summary>
public enum ERandomPkLeaveType
{
    Accept = 2,
    Refuse = 3,
}
