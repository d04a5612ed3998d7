// Part of the UI stand-in (no Unity counterpart): the plain headless text measure that Text and
// TMP_Text share. A wide (CJK) character is font size wide, any other half of it; a line is font
// size high; lines break at '\n' and, when a width is given, before the character that would
// pass it.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace UnityEngine.UI
{
    static class TextMeasure
    {
        public static float CharWidth(char c, float size) { return c >= '\u2E80' ? size : size * 0.5f; }

        public static string StripTags(string s) { return Regex.Replace(s ?? "", "<[^<>]*>", ""); }

        public static List<string> Lines(string text, float size, float maxWidth)
        {
            var lines = new List<string>();
            foreach (string part in (text ?? "").Split('\n'))
            {
                int start = 0;
                float x = 0f;
                for (int i = 0; i < part.Length; i++)
                {
                    float w = CharWidth(part[i], size);
                    if (maxWidth > 0f && x + w > maxWidth && i > start)
                    {
                        lines.Add(part.Substring(start, i - start));
                        start = i;
                        x = 0f;
                    }
                    x += w;
                }
                lines.Add(part.Substring(start));
            }
            return lines;
        }

        public static float Width(string text, float size)
        {
            float max = 0f;
            foreach (string line in Lines(text, size, 0f))
            {
                float x = 0f;
                foreach (char c in line) x += CharWidth(c, size);
                max = Mathf.Max(max, x);
            }
            return max;
        }
    }
}
