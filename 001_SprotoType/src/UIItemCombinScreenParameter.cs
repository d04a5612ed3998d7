/// <summary>
/// Screen parameter carrying the EUIItemCombinType given to its constructor.
/// </summary>
public class UIItemCombinScreenParameter : ScreenParameter
{
    public EUIItemCombinType combinType;

    public UIItemCombinScreenParameter(EUIItemCombinType _combinType) :
        base()
    {

        this.combinType = _combinType;
    }
}
