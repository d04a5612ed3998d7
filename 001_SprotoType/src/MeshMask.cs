using UnityEngine;

/// <summary>
/// 网格遮罩: the outline of the opaque part of a MeshButton's sprite, as points in this object's
/// local space. MeshButton takes hits only inside it.
/// </summary>
public class MeshMask : MonoBehaviour
{
    public Vector2[] vertices;
}
