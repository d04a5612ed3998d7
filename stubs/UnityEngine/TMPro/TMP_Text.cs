// Stand-in for TMPro.TMP_Text, TextMeshProUGUI and TextMeshPro: keeps the text and its settings;
// the text info (characters, lines, links, one mesh of 4 vertex colours per visible character)
// and the preferred sizes come from the plain measure of UnityEngine.UI.TextMeasure, lines
// placed from the top left of the rectangle. With richText, tags are not shown: <br> breaks the
// line, <sprite..> is one character, <link=id>..</link> marks a link.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    public abstract class TMP_Text : MaskableGraphic, ILayoutElement
    {
        static readonly Regex Tag = new Regex("<[^<>]*>");

        [SerializeField] protected string m_text = string.Empty;
        [SerializeField] protected float m_fontSize = 36f;
        [SerializeField] protected bool m_isRichText = true;
        [SerializeField] protected bool m_enableWordWrapping = true;

        TMP_TextInfo m_textInfo;
        string m_builtKey;

        public virtual string text { get { return m_text; } set { m_text = value ?? string.Empty; } }
        public float fontSize { get { return m_fontSize; } set { m_fontSize = value; } }

        float WrapWidth { get { return m_enableWordWrapping && rectTransform != null ? rectTransform.rect.width : 0f; } }

        /// <summary>
        /// The text info is rebuilt on read whenever text, size, rich text, wrap width or colour
        /// changed, while TextMeshPro refreshes it only when the mesh is regenerated, for example
        /// by ForceMeshUpdate.
        /// </summary>
        public TMP_TextInfo textInfo
        {
            get
            {
                string key = m_text + "\0" + m_fontSize + "\0" + m_isRichText + "\0" + WrapWidth + "\0" + (Color32)color;
                if (m_textInfo == null || key != m_builtKey)
                {
                    m_textInfo = Build(m_text, WrapWidth);
                    m_builtKey = key;
                }
                return m_textInfo;
            }
        }

        public TMP_TextInfo GetTextInfo(string text)
        {
            m_textInfo = Build(text ?? string.Empty, WrapWidth);
            m_builtKey = null;
            return m_textInfo;
        }

        // Headless there is no mesh to upload the changed vertex data to.
        public void UpdateVertexData(TMP_VertexDataUpdateFlags flags) { }

        public virtual float preferredWidth
        {
            get
            {
                float width = 0f;
                foreach (var c in Build(m_text, 0f).characterInfo) width = Mathf.Max(width, c.topRight.x - XMin);
                return width;
            }
        }

        public virtual float preferredHeight { get { return textInfo.lineCount * m_fontSize; } }

        float XMin { get { return rectTransform != null ? rectTransform.rect.xMin : 0f; } }
        float YMax { get { return rectTransform != null ? rectTransform.rect.yMax : 0f; } }

        TMP_TextInfo Build(string source, float wrapWidth)
        {
            var chars = new List<TMP_CharacterInfo>();
            var links = new List<TMP_LinkInfo>();
            int openLink = -1, line = 0, visible = 0;
            float x = 0f;
            for (int i = 0; i < source.Length; i++)
            {
                char c = source[i];
                Match tag = m_isRichText && c == '<' ? Tag.Match(source, i) : null;
                if (tag != null && tag.Success && tag.Index == i)
                {
                    string t = tag.Value.Substring(1, tag.Length - 2).Trim();
                    string lower = t.ToLowerInvariant();
                    i += tag.Length - 1;
                    if (lower == "br") { line++; x = 0f; continue; }
                    if (lower.StartsWith("link="))
                    {
                        openLink = links.Count;
                        links.Add(new TMP_LinkInfo { linkID = t.Substring(5).Trim('"', '\''), linkTextfirstCharacterIndex = chars.Count });
                        continue;
                    }
                    if (lower == "/link" && openLink >= 0)
                    {
                        var l = links[openLink];
                        l.linkTextLength = chars.Count - l.linkTextfirstCharacterIndex;
                        links[openLink] = l;
                        openLink = -1;
                        continue;
                    }
                    // Every other tag, such as <b>, <color> or <size>, is dropped with no effect
                    // on the layout, while TextMeshPro applies those tags.
                    if (!lower.StartsWith("sprite")) continue;
                    c = '\u25A1';
                }
                bool isVisible = !char.IsWhiteSpace(c) && !char.IsControl(c);
                float w = c == '\n' ? 0f : TextMeasure.CharWidth(c, m_fontSize);
                if (wrapWidth > 0f && x > 0f && x + w > wrapWidth) { line++; x = 0f; }
                chars.Add(new TMP_CharacterInfo
                {
                    character = c,
                    index = i,
                    isVisible = isVisible,
                    lineNumber = line,
                    materialReferenceIndex = 0,
                    vertexIndex = isVisible ? visible * 4 : 0,
                    bottomLeft = new Vector3(XMin + x, YMax - (line + 1) * m_fontSize, 0f),
                    topRight = new Vector3(XMin + x + w, YMax - line * m_fontSize, 0f),
                });
                if (isVisible) visible++;
                x += w;
                if (c == '\n') { line++; x = 0f; }
            }
            if (openLink >= 0)
            {
                var l = links[openLink];
                l.linkTextLength = chars.Count - l.linkTextfirstCharacterIndex;
                links[openLink] = l;
            }

            var colors = new Color32[visible * 4];
            for (int v = 0; v < colors.Length; v++) colors[v] = color;
            return new TMP_TextInfo
            {
                characterCount = chars.Count,
                lineCount = chars.Count == 0 ? 0 : chars[chars.Count - 1].lineNumber + 1,
                linkCount = links.Count,
                characterInfo = chars.ToArray(),
                linkInfo = links.ToArray(),
                meshInfo = new[] { new TMP_MeshInfo { vertexCount = colors.Length, colors32 = colors } },
            };
        }
    }

    public class TextMeshProUGUI : TMP_Text { }

    public class TextMeshPro : TMP_Text { }
}
