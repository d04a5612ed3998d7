/// <summary>
/// The role whose look is changed.
/// </summary>
public class UIZhengRongScreenParameter : ScreenParameter
{
    public Role role;

    public UIZhengRongScreenParameter(Role _role)
    {
        role = _role;
    }
}
