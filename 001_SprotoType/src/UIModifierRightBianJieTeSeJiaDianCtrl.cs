/*
 * Holds btnSet and three buttons paired with their check images: btnZDY, btnTJ and btnTB.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIModifierRightBianJieTeSeJiaDianCtrl : UISubCtrlBase
{
    public Button btnZDY;
    public Image imgZDY;
    public Button btnSet;
    public Button btnTJ;
    public Image imgTJ;
    public Button btnTB;
    public Image imgTB;
}
