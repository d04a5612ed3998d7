/// <summary>
/// ItemDefine.scripts ids. CommonRole is the skin script (1052, RidePifuType.pifu in
/// UITool.OpenUIItemDetailsScreen), whose arg[0] is the role image id.
/// </summary>
public class ItemScript
{
    public const int CommonRole = 1052;
}
