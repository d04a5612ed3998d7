/*
 * Scene references for the role selector: the list, the info anchor and the skin images.
 */
using UnityEngine;
public class UIRoleSelectorCtrl:UICtrlBase
{
    public ReuseLayout reuseLayout;
    public Transform roleInfoPoint;
    public UIImgHuanPi huanPi;
}
