/*
 * Holds the inspector-assigned widgets that UIFamilyPKScreen reads and drives.
 */
using UnityEngine.UI;

public class UIFamilyPKCtrl : UICtrlBase
{
    public Button btnBaoMing;

    public Image imgYiBaom;

    public Button btnClose;

    public ReuseLayout reuseLayout;

    public UIImgHuanPi huanPi;
}
