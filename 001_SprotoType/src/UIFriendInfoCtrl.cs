/*
 * Widget references for a friend info window: close button, avatar, name text, recycled list and
 * reskinnable images.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIFriendInfoCtrl : UICtrlBase
{
    public Button btnClose;
    public Image imgIcon;
    public TextMeshProUGUI txtName;
    public ReuseLayout reuseLayout;
    public UIImgHuanPi huanPi;
}
