/*
 * Holds the two image references that a single glyph cell draws into.
 */
using UnityEngine.UI;

public class UIPetInfoGlyphItemCtrl : UISubCtrlBase
{
    public Image imgIcon;
    public Image imgPro;
}
