/*
 * Enum naming two scroll directions: Horizontal 0 and Vertical 1.
 */
namespace CircularScrollView
{
    public enum e_Direction
    {
        Horizontal = 0,
        Vertical = 1,
    }
}
