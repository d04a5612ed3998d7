/*
 * Inspector references for the newspaper tab: MVP model image and labels, ranking layout, own-rank
 * labels and date dropdown.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIMeleeNewspaperCtrl : UISubCtrlBase
{
    public RawImage raw;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtNum;
    public ReuseLayout reuseLayout;

    public TextMeshProUGUI txtMe;
    public TextMeshProUGUI txtMeTop;

    public CommonDropDown dropdown;
}
