/// <summary>
/// Queue is the only member, with value 0.
/// </summary>
public enum ESkillPerformMode
{
    Queue,
}
