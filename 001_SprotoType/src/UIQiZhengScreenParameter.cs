/// <summary>
/// The role whose mounts are listed.
/// </summary>
public class UIQiZhengScreenParameter : ScreenParameter
{
    public Role role;

    public UIQiZhengScreenParameter(Role _role)
    {
        role = _role;
    }
}
