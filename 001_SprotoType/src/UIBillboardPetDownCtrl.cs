/*
 * References for the pet ranking board: a foldable pet list, a rank list and three labels.
 */
using UnityEngine.Events;
using UnityEngine.UI;
public class UIBillboardPetDownCtrl : UISubCtrlBase
{
    public FoldReuseLayout FoldReuseLayout;
    public ReuseLayout reuseLayout;
    public TMPro.TextMeshProUGUI txtPetName;
    public TMPro.TextMeshProUGUI txtMe;
    public TMPro.TextMeshProUGUI txtTop;
}
