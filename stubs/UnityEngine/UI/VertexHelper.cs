// Stand-in for UnityEngine.UI.VertexHelper and UnityEngine.UIVertex: a list of UI vertices that a
// mesh effect reads and rewrites.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct UIVertex
    {
        public Vector3 position;
        public Color32 color;
    }
}

namespace UnityEngine.UI
{
    public class VertexHelper
    {
        readonly List<UIVertex> m_Vertices = new List<UIVertex>();

        public int currentVertCount { get { return m_Vertices.Count; } }
        public void PopulateUIVertex(ref UIVertex vertex, int i) { vertex = m_Vertices[i]; }
        public void SetUIVertex(UIVertex vertex, int i) { m_Vertices[i] = vertex; }
    }
}
