/*
 * Holds the two child controls on which UIModifierRightBianJieTeSeScreen builds its nested
 * screens.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIModifierRightBianJieTeSeCtrl : UISubCtrlBase
{
    public UIModifierRightBianJieTeSeKanFJCtrl kanFJCtrl;
    public UIModifierRightBianJieTeSeJiaDianCtrl jiaDianCtrl;
}
