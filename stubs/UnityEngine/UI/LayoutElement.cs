// Stand-in for UnityEngine.UI.LayoutElement: the sizes an element asks of a layout; headless no
// layout reads them.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class LayoutElement : UIBehaviour { }
}
