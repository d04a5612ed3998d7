/*
 * Builds a shared material for drawing coloured lines and caches the object's 2D colliders when it
 * wakes.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoleBorder : MonoBehaviour
{

    Collider2D[] colliders;
    public Color color = Color.red;
    static Material lineMaterial;
    Image m_selectImage;
    public GameObject m_roleBattleUI;
    RoleSelectEffect m_RoleSelectEffect;
    void Awake()
    {
        CreateLineMaterial();
        colliders = gameObject.GetComponents<Collider2D>();
    }
    static void CreateLineMaterial()
    {


        // The material is static and built once for all instances. It uses the built-in colored
        // shader with alpha blending, no culling and no depth writes, and is kept out of scenes
        // and saves.
        if (!lineMaterial)
        {

            lineMaterial = new Material(Shader.Find("Hidden/Internal-Colored"));
            lineMaterial.hideFlags = HideFlags.HideAndDontSave;
            // SrcAlpha
            lineMaterial.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.SrcAlpha);
            // OneMinusSrcAlpha
            lineMaterial.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
            lineMaterial.SetInt("_Cull", (int)UnityEngine.Rendering.CullMode.Off);
            lineMaterial.SetInt("_ZWrite", 0);
        }

    }

}
