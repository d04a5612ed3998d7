/*
 * Gives a UI Image rounded corners by assigning it a material built from the Custom/RoundMask
 * shader, then passing that material the rect's width, height and the angle as radius. Awake runs
 * this setup once, the Apply context menu re-runs it after edits, and OnDestroy frees the
 * material.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class RoundRectImage : MonoBehaviour
{
    private Image img;

    [Range(0, 0.5f)]
    public float angle;
    private Material material;
    private void Awake()
    {
        Init();
    }
    private void Init()
    {
        img = GetComponent<Image>();
        if (material == null)
            material = new Material(Shader.Find("Custom/RoundMask"));
        img.material = material;
        img.material.SetFloat("_Width", img.rectTransform.rect.width);

        img.material.SetFloat("_Height", img.rectTransform.rect.height);
        img.material.SetFloat("_RoundRadius", angle);
    }
    [ContextMenu("Apply")]
    void Apply()
    {
        Init();
        img.material.SetFloat("_RoundRadius", angle);
    }
    private void OnDestroy()
    {
        DestroyImmediate(material);
    }
}
