/*
 * Holds the list layout, close button and skin images of the standalone manor panel.
 */
using UnityEngine.UI;

public class UIFamilyManorPanelCtrl : UICtrlBase
{
    public ReuseLayout reuseLayout;
    public Button btn;
    public UIImgHuanPi huanPi;
}
