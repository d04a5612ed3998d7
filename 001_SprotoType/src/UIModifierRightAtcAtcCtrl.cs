/*
 * Holds the five child controllers that UIModifierRightAtcAtcScreen turns into sub-screens during
 * its initialisation.
 */
using UnityEngine;

public class UIModifierRightAtcAtcCtrl : UISubCtrlBase
{
    public UIModifierRightAtcAtcRenWuCtrl renWuCtrl;
    public UIModifierRightAtcAtcChongWuCtrl chongWuCtrl;
    public UIModifierRightAtcAtcBuXueCtrl buXueCtrl;
    public UIModifierRightAtcAtcFuHuoCtrl fuHuoCtrl;
    public UIModifierRightAtcAtcBuMoCtrl buMoCtrl;
}
