/*
 * Public references for an invite panel: close and invite buttons, two tabs, goEmpty, a
 * ReuseLayout and an image set.
 */
using UnityEngine.UI;
using UnityEngine;

public class UITeamInvitaCtrl : UICtrlBase
{
    public Button     btnClose;
    public Button     btnInvita;
    public Tab        tabFriend;
    public Tab        tabFamly;
    public GameObject goEmpty;
    public ReuseLayout reuseLayout;
    public UIImgHuanPi huanPi;
}
