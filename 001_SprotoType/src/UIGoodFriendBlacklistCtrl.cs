/*
 * Holds the close button, the reusable list and the skin images for the blacklist window.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIGoodFriendBlacklistCtrl : UICtrlBase
{
    public Button btnClose;
    public ReuseLayout reuseLayout;
    public UIImgHuanPi huanPi;
}
