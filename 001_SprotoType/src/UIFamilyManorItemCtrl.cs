/*
 * Holds the widgets one manor cell fills: role image, manor sprite, names, mode, held time and two
 * alternate labels.
 */
using TMPro;
using UnityEngine.UI;

public class UIFamilyManorItemCtrl : UISubCtrlBase
{
    public RawImage icon;
    public Image manor;
    public TextMeshProUGUI manorName;
    public TextMeshProUGUI familyName;
    public TextMeshProUGUI _name;
    public TextMeshProUGUI pattern;
    public TextMeshProUGUI dataTime;

    public TextMeshProUGUI txtWkf;
    public TextMeshProUGUI txtDd;
}
