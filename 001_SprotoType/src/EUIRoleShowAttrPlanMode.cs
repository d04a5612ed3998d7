/// <summary>
/// Lock, Add and Used are 0, 1 and 2.
/// </summary>
public enum EUIRoleShowAttrPlanMode
{
    Lock,
    Add,
    Used,
}
