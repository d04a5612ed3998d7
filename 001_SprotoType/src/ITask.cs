/// <summary>
/// 任务接口, run by TaskQueue
/// </summary>
public interface ITask
{
    /// <summary>
    /// Called each dispatch until it returns true.
    /// </summary>
    bool work();

    void workComplate();
}
