/*
 * Inspector references for a role-switch screen: a reusable list layout, four buttons and sprite
 * slots.
 */
using UnityEngine;
using UnityEngine.UI;

public class UINewSwitchRoleCtrl : UICtrlBase
{
    [Header("设置-> NewSwitchRole")]
    public ReuseLayout reuseLayout;
    public Button btnTeam;
    public Button btnOneKey;
    public Button btnRefresh;
    public Button btnClose;
    public UIImgHuanPi huanPi;
}
