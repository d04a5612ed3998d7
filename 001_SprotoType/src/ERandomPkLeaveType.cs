public enum ERandomPkLeaveType
{
    Accept,
    Refuse,
}
