/*
 * Scene references for the manor notice board: reusable list, two labels.
 */
using UnityEngine.Events;
using UnityEngine.UI;
public class UIBillboardManorDownCtrl : UISubCtrlBase
{
    public ReuseLayout reuseLayout;
    public TMPro.TextMeshProUGUI txtMe;
    public TMPro.TextMeshProUGUI txtTop;
}
