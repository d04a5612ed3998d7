/*
 * Scene references for one bag slot in the mail attachment picker: an item view, lock, selection
 * and blocked markers, and a click button.
 */
using UnityEngine.UI;

public class UIMailEnclosureBagItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public Image imgLock;
    public Image imgSelect;
    public Image stop;
    public Button btn;
}
