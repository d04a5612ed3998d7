// Stand-in for UnityEngine.UI.BaseMeshEffect: a component that changes the mesh of the graphic on
// its object. Headless no mesh is built, so ModifyMesh is only called by whoever builds one.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class BaseMeshEffect : UIBehaviour
    {
        public Graphic graphic { get { return GetComponent<Graphic>(); } }

        public abstract void ModifyMesh(VertexHelper vh);
    }
}
