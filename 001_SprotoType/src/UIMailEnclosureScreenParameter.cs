/// <summary>
/// Screen parameter that carries a single rid value, set once in the constructor.
/// </summary>
public class UIMailEnclosureScreenParameter : ScreenParameter
{
    public long rid;

    public UIMailEnclosureScreenParameter(long rid)
    {
        this.rid = rid;
    }
}
