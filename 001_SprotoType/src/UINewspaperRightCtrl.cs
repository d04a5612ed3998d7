/*
 * Holds the right panel's widgets: the MVP preview, the winning guild details and a reusable
 * layout for the guild list.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public class UINewspaperRightCtrl : UISubCtrlBase
{
    public RawImage raw;
    public TextMeshProUGUI txtRoleName;
    public TextMeshProUGUI txtFamilyName;
    public TextMeshProUGUI txtWin;

    public RawImage rawFamily;
    public TextMeshProUGUI txtOccupyFamilyName;
    public TextMeshProUGUI txtFamilyNum;
    public TextMeshProUGUI txtShaikh;
    public TextMeshProUGUI txtOccupyNum;

    public ReuseLayout reuseLayout;
}
