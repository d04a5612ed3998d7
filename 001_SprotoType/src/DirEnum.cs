//方位
public enum DirEnum
{
    NONE = -1,
    DOWN,
    LEFT_DOWN,
    LEFT,
    LEFT_UP,
    UP,
    RIGHT_UP,
    RIGHT,
    RIGHT_DOWN,
    /// <summary>
    /// MAX equals 8, the count of directions from DOWN to RIGHT_DOWN.
    /// </summary>
    MAX,
}
