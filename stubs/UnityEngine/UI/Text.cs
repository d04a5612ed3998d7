// Stand-in for UnityEngine.UI.Text: keeps its string and font size; preferred sizes come from the
// plain measure of TextMeasure.
namespace UnityEngine.UI
{
    public class Text : MaskableGraphic, ILayoutElement
    {
        [SerializeField] protected string m_Text = string.Empty;
        [SerializeField] int m_FontSize = 14;
        [SerializeField] bool m_RichText = true;

        public virtual string text { get { return m_Text; } set { m_Text = value ?? string.Empty; } }
        public int fontSize { get { return m_FontSize; } set { m_FontSize = value; } }

        string Shown { get { return m_RichText ? TextMeasure.StripTags(m_Text) : m_Text; } }

        public virtual float preferredWidth { get { return TextMeasure.Width(Shown, m_FontSize); } }

        public virtual float preferredHeight
        {
            get
            {
                float width = rectTransform != null ? rectTransform.rect.width : 0f;
                // Unity uses the font's line height and line spacing; this stub counts each line
                // as fontSize.
                return TextMeasure.Lines(Shown, m_FontSize, width).Count * m_FontSize;
            }
        }
    }
}
