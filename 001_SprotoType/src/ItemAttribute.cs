/// <summary>
/// Plain data holder: long bounds and amounts, a name and GemAddType.
/// </summary>
public class ItemAttribute
{
    public long max;

    public long min;

    public long fix;

    public long add;

    public string name;

    public GemAddType type;
}
