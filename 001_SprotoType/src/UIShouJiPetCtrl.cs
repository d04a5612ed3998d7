/*
 * Holds the scene references for a paged, filterable pet list: the grid, a group dropdown, page
 * buttons with a counter, and a two-image toggle.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIShouJiPetCtrl : UISubCtrlBase
{
    public ReuseLayout reuseLayout;
    public CommonDropDown dropDown;
    public Button btnLeft;
    public Button btnRight;
    public TextMeshProUGUI txtNum;
    public Button btnOnOff;
    public Image imgOn;
    public Image imgOff;

}
