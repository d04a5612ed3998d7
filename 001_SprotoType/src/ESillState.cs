/// <summary>
/// Three states in the order NotReady, Ready and End, valued 0 to 2.
/// </summary>
public enum ESillState
{
    NotReady,
    Ready,
    End,
}
