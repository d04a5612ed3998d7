// Stand-in for UnityEngine.UI.Image: keeps its sprite, type and fill; its native and preferred
// size come from the sprite.
namespace UnityEngine.UI
{
    public class Image : MaskableGraphic, ILayoutElement
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }

        [SerializeField] Sprite m_Sprite;
        [SerializeField] Type m_Type = Type.Simple;
        [SerializeField] FillMethod m_FillMethod = FillMethod.Radial360;
        [SerializeField] float m_FillAmount = 1f;
        Sprite m_OverrideSprite;

        public Sprite sprite { get { return m_Sprite; } set { m_Sprite = value; } }
        public Sprite overrideSprite
        {
            get { return m_OverrideSprite != null ? m_OverrideSprite : m_Sprite; }
            set { m_OverrideSprite = value; }
        }
        public Type type { get { return m_Type; } set { m_Type = value; } }
        public FillMethod fillMethod { get { return m_FillMethod; } set { m_FillMethod = value; } }
        public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp01(value); } }

        /// <summary>
        /// Unity divides by pixelsPerUnit and uses the sprite's minimum size for Sliced and Tiled
        /// images; this stub always returns the raw sprite rect, whatever the type.
        /// </summary>
        public float preferredWidth { get { return overrideSprite != null ? overrideSprite.rect.width : 0f; } }
        public float preferredHeight { get { return overrideSprite != null ? overrideSprite.rect.height : 0f; } }

        // Sizes the element to the sprite's pixel size.
        public override void SetNativeSize()
        {
            if (overrideSprite == null || rectTransform == null) return;
            rectTransform.anchorMax = rectTransform.anchorMin;
            rectTransform.sizeDelta = new Vector2(preferredWidth, preferredHeight);
        }
    }
}
