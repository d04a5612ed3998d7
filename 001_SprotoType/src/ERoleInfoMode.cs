/// <summary>
/// Five modes; Base and newBase are distinct values, 0 and 1.
/// </summary>
public enum ERoleInfoMode
{
    Base,
    newBase,
    Skill,
    Ride,
    Change,
}
