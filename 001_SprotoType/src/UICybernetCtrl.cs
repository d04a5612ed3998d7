/*
 * Holds the close and tips buttons, the recycling layout and the skinned images of the main
 * window.
 */
using UnityEngine.UI;

public class UICybernetCtrl : UICtrlBase
{
    public Button btnClose;
    public Button tips;
    public ReuseLayout reuseLayout;

    public UIImgHuanPi huanPi;
}
