/*
 * Holds the inspector-assigned references for the pet glyph panel: a reusable cell layout and four
 * stat text fields.
 */
using UnityEngine;
using UnityEngine.UI;
public class UIPetInfoGlyphCtrl : UISubCtrlBase
{
    public ReuseLayout reuseLayout;
    public TMPro.TextMeshProUGUI hp;
    public TMPro.TextMeshProUGUI atc;
    public TMPro.TextMeshProUGUI def;
    public TMPro.TextMeshProUGUI aig;
}
