// Stand-in for UnityEngine.UI.Graphic and MaskableGraphic: a UI element's colour, material and
// raycast flag. Headless: nothing is drawn, the dirty calls have nothing to rebuild.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UIBehaviour
    {
        static Material s_DefaultUI;

        [SerializeField] protected Color m_Color = Color.white;
        [SerializeField] protected Material m_Material;
        [SerializeField] bool m_RaycastTarget = true;

        public static Material defaultGraphicMaterial
        {
            // Unity takes this from Canvas.GetDefaultCanvasMaterial; this stub builds it from the
            // UI/Default shader.
            get { return s_DefaultUI ?? (s_DefaultUI = new Material(Shader.Find("UI/Default"))); }
        }

        public virtual Color color { get { return m_Color; } set { m_Color = value; } }
        public virtual bool raycastTarget { get { return m_RaycastTarget; } set { m_RaycastTarget = value; } }
        public virtual Material material
        {
            get { return m_Material != null ? m_Material : defaultGraphicMaterial; }
            set { m_Material = value; }
        }
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }

        public virtual void SetAllDirty() { }
        public virtual void SetNativeSize() { }
    }

    /// <summary>
    /// Unity's MaskableGraphic adds masking (maskable, stencil); this stub adds nothing.
    /// </summary>
    public abstract class MaskableGraphic : Graphic { }
}
