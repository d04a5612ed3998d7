/*
 * Views one synthesis requirement row uses: item or pet, plus count and name labels.
 */
using TMPro;

public class UIPetSynthesisItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl commonItemCtrl;
    public CommonPetCtrl CommonPetCtrl;
    public TextMeshProUGUI symbolNum;
    public TextMeshProUGUI symbolName;
}
