/*
 * Pushes a rectangular clip region into the per-renderer material properties of every renderer
 * under this object. Shaders reading _MinX, _MinY, _MaxX and _MaxY can then mask against it.
 */
using UnityEngine;

public class UIEffectMask : MonoBehaviour
{
    private Renderer[] renderers;
    private MaterialPropertyBlock materialPropertyBlock;

    /// <summary>
    /// Start caches the renderers and seeds the region from the object's world corners. SetMask
    /// relies on both fields, so calling it before Start fails.
    /// </summary>
    private void Start()
    {
        renderers = gameObject.GetComponentsInChildren<Renderer>();
        materialPropertyBlock = new MaterialPropertyBlock();
        Vector4 corners = gameObject.GetWorldCorners();
        SetMask(corners.x, corners.y, corners.z, corners.w);
    }

    public void SetMask(float minX, float minY, float maxX, float maxY)
    {
        for (int i = 0; i < renderers.Length; i++)
        {
            Renderer rr = renderers[i];
            // Clearing and then reading the renderer's existing block keeps its other per-renderer
            // values while only the four bounds are overwritten.
            materialPropertyBlock.Clear();
            rr.GetPropertyBlock(materialPropertyBlock);
            materialPropertyBlock.SetFloat("_MinX", minX);
            materialPropertyBlock.SetFloat("_MinY", minY);
            materialPropertyBlock.SetFloat("_MaxX", maxX);
            materialPropertyBlock.SetFloat("_MaxY", maxY);
            rr.SetPropertyBlock(materialPropertyBlock);
        }
    }
}
