/// <summary>
/// Base for IMGUI controls. Each holds a label name and draws itself every GUI pass.
/// </summary>
public abstract class GMUIBase
{
    protected string name;
    public GMUIBase(string _name)
    {
        name = _name;
    }
    public abstract void Draw();
}
