/// <summary>
/// Action argument of RoleCharImageMgr for images that have no actions (battle magic effects).
/// </summary>
public class RoleImageSizeType
{
    public const int BIGIMAGE = 0;
}
