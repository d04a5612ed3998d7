/// <summary>
/// Doing is set to 1, so Complate is 2 and 0 is unnamed.
/// </summary>
public enum ETaskDetatilsMode
{
    Doing = 1,
    Complate,
}
