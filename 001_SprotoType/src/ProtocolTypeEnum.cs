/// <summary>
/// RAWMSG is zero and the default; SPROTOMSG is one.
/// </summary>
public enum ProtocolTypeEnum
{
    RAWMSG,
    SPROTOMSG,
}
