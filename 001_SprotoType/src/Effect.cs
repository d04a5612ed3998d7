/// <summary>
/// NONE is 0, followed by yes and no outcomes for accept and finish.
/// </summary>
public enum Effect
{
    NONE,
    TASK_ACCEPT_YES,
    TASK_ACCEPT_NO,
    TASK_FINISH_YES,
    TASK_FINISH_NO,
}
