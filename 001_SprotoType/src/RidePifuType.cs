/// <summary>
/// Five values numbered zero to four, pifu first, item last.
/// </summary>
public enum RidePifuType
{
    pifu,
    ride,
    guanghuan,
    petArua,
    item,
}
