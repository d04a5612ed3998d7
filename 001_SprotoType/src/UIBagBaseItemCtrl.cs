/*
 * Inspector references for one item cell and its overlays.
 */
using UnityEngine.UI;
using TMPro;

//功能描述：物品item
public class UIBagBaseItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public Image imgLock;
    public Image imgSelect;
    public Image imgDel;
    public Button btn;
    public TextMeshProUGUI txtQiangHua;
    public Image imgBang;
}
