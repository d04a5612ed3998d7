/*
 * Inspector bindings for one material slot: item icon, add marker and button.
 */
using UnityEngine.UI;

// 材料格子
public class UIDuiHuanCGCtrl : UISubCtrlBase
{
    public Image imgIcon;
    public Image imgAdd;
    public Button btn;
}
