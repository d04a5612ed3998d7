/// <summary>
/// Seven lowercase members numbered 0 to 6, with role first.
/// </summary>
public enum HeadType
{
    role,
    pet,
    bag,
    store,
    mail,
    message,
    pay,
}
