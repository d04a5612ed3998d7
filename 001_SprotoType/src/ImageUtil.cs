using System.Collections.Generic;
using UnityEngine;

public static class ImageUtil
{
    /// <summary>
    /// Whether point lies inside the polygon whose corners are vertices, in order (even-odd rule).
    /// </summary>
    public static bool Contains(Vector2 point, List<Vector2> vertices)
    {
        bool inside = false;
        for (int i = 0, j = vertices.Count - 1; i < vertices.Count; j = i++)
        {
            Vector2 a = vertices[i];
            Vector2 b = vertices[j];
            if ((a.y > point.y) != (b.y > point.y) && point.x < (b.x - a.x) * (point.y - a.y) / (b.y - a.y) + a.x)
            {
                inside = !inside;
            }
        }
        return inside;
    }
}
