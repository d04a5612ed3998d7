// Stand-in for TMPro.TMP_TextUtilities: which link of a text lies under a screen point, by the
// character boxes of its text info.
using UnityEngine;

namespace TMPro
{
    public static class TMP_TextUtilities
    {
        public static int FindIntersectingLink(TMP_Text text, Vector3 position, Camera camera)
        {
            Vector2 local;
            if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(text.rectTransform, position, camera, out local)) return -1;
            TMP_TextInfo info = text.textInfo;
            for (int l = 0; l < info.linkCount; l++)
            {
                TMP_LinkInfo link = info.linkInfo[l];
                for (int i = 0; i < link.linkTextLength; i++)
                {
                    TMP_CharacterInfo c = info.characterInfo[link.linkTextfirstCharacterIndex + i];
                    if (local.x >= c.bottomLeft.x && local.x <= c.topRight.x && local.y >= c.bottomLeft.y && local.y <= c.topRight.y) return l;
                }
            }
            return -1;
        }
    }
}
