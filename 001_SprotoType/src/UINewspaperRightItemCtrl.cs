/*
 * Holds the badge image and two labels for one guild row.
 */
using UnityEngine.UI;
using TMPro;
public class UINewspaperRightItemCtrl:UISubCtrlBase
{
    public RawImage raw;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtNum;
}
