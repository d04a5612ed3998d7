public enum RoleImageSizeType
{
    BIGIMAGE,
}
