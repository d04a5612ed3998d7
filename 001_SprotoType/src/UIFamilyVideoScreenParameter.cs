/// <summary>
/// Carries one integer, num, as the opening parameter for a screen.
/// </summary>
public class UIFamilyVideoScreenParameter : ScreenParameter
{
    public int num;
    public UIFamilyVideoScreenParameter(int _num)
    {
        this.num = _num;
    }
}
