/// <summary>
/// Coroutine groups of CoroutineMgr.
/// </summary>
public enum EWorkType
{
    Normal,
    UI,
    Battle,
    AOI,
    Assets,
    Geming,
    Waiter,
}
