/// <summary>
/// Task is 0 and Team is 1, with Task as the default.
/// </summary>
public enum ETaskMode
{
    Task,
    Team,
}
