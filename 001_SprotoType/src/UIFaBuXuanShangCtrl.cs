/*
 * Holds the close button, task list layout, right panel and reskin images.
 */
using SprotoType;
using UnityEngine.UI;

public class UIFaBuXuanShangCtrl : UICtrlBase
{
    public Button btnClose;

    public ReuseLayout reuseLayout;
    public UIFaBuXuanShangRightCtrl rightCtrl;

    public UIImgHuanPi huanPi;
}
