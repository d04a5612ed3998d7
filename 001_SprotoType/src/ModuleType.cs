/// <summary>
/// Function ids looked up with GetFunctionsByID.
/// </summary>
public enum ModuleType
{
    Bag,
    Team,
    Famly,
    Ride,
    Trading,
    Setting,
    Transfer,
}
