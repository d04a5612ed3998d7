/*
 * Inspector bindings for the shortcut menu's buttons and reskinnable images.
 */
using UnityEngine.UI;

// 便捷菜单
public class UIConvenientCtrl : UICtrlBase
{
    public Button btnClose;
    public Button chenque;
    public Button exchange;
    public Button log;
    public Button btnRenWu;
    public Button qq;

    public UIImgHuanPi huanPi;
}
