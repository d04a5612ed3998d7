/// <summary>
/// 对象池对象, pooled by PoolObject
/// </summary>
public interface IReference
{
    /// <summary>
    /// Called on each pop.
    /// </summary>
    void Create();

    /// <summary>
    /// Called on each push.
    /// </summary>
    void Release();
}
