/*
 * Holds one palette cell's swatch image, selection mark and button.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIFamlyBadgeItemCtrl : UISubCtrlBase
{
    public Image imgColor;
    public Image imgSelect;
    public Button btn;
}
