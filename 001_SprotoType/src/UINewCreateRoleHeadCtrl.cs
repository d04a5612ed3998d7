/*
 * Widget references for one head cell: portrait, selection marker and click button.
 */
using UnityEngine.UI;

public class UINewCreateRoleHeadCtrl : UISubCtrlBase
{
    public Image imgHead;
    public Image imgSelected;
    public Button btn;
    public UINewCreateRoleHeadCtrl()
    {
    }
}
