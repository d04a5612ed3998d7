// Stand-in for TMPro.TMP_TextInfo, TMP_CharacterInfo, TMP_LinkInfo, TMP_MeshInfo and
// TMP_VertexDataUpdateFlags: what a text's layout produced (TMP_Text builds it by the plain measure).
using System;

namespace TMPro
{
    [Flags]
    public enum TMP_VertexDataUpdateFlags { None = 0, Vertices = 1, Uv0 = 2, Uv2 = 4, Uv4 = 8, Colors32 = 16, All = 255 }

    public struct TMP_CharacterInfo
    {
        public char character;
        public int index;
        public bool isVisible;
        public int lineNumber;
        public int materialReferenceIndex;
        public int vertexIndex;
        public UnityEngine.Vector3 bottomLeft;
        public UnityEngine.Vector3 topRight;
    }

    public struct TMP_LinkInfo
    {
        internal string linkID;
        public int linkTextfirstCharacterIndex;
        public int linkTextLength;

        public string GetLinkID() { return linkID; }
    }

    /// <summary>
    /// Holds only the vertex count and the colours, while TextMeshPro's TMP_MeshInfo also carries
    /// vertices, UVs and the mesh itself.
    /// </summary>
    public struct TMP_MeshInfo
    {
        public int vertexCount;
        public UnityEngine.Color32[] colors32;
    }

    public class TMP_TextInfo
    {
        public int characterCount;
        public int lineCount;
        public int linkCount;
        public TMP_CharacterInfo[] characterInfo = new TMP_CharacterInfo[0];
        public TMP_LinkInfo[] linkInfo = new TMP_LinkInfo[0];
        public TMP_MeshInfo[] meshInfo = new TMP_MeshInfo[1];
    }
}
