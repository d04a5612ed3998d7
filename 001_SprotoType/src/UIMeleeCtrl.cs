/*
 * Inspector references for the melee window: tab toggles, close button, three tab panels and the
 * huanPi image list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIMeleeCtrl : UICtrlBase
{
    public List<ToggleBase> toggles;

    public Button btnClose;
    public UIMeleeJoinCtrl JoinCtrl;
    public UIMeleeNewspaperCtrl NewspaperCtrl;
    public UIMeleeRerunCtrl RerunCtrl;
    public UIImgHuanPi huanPi;
}
