// Stand-in for UnityEngine.UI.RawImage: keeps its texture and uv rectangle.
namespace UnityEngine.UI
{
    public class RawImage : MaskableGraphic
    {
        [SerializeField] Texture m_Texture;
        [SerializeField] Rect m_UVRect = new Rect(0f, 0f, 1f, 1f);

        public Texture texture { get { return m_Texture; } set { m_Texture = value; } }
        public Rect uvRect { get { return m_UVRect; } set { m_UVRect = value; } }

        public override void SetNativeSize()
        {
            if (m_Texture == null || rectTransform == null) return;
            rectTransform.anchorMax = rectTransform.anchorMin;
            // Unity rounds each side to whole pixels; this stub does not.
            rectTransform.sizeDelta = new Vector2(m_Texture.width * m_UVRect.width, m_Texture.height * m_UVRect.height);
        }
    }
}
