/*
 * Holds the scene references for the rerun tab: toggles, a list, a dropdown, page text with
 * arrows, and one more button.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIFamilyVideoRerunCtrl : UISubCtrlBase
{
    public List<ToggleBase> togs;

    public ReuseLayout reuseLayout;

    public CommonDropDown dropdown;

    public TextMeshProUGUI txtPage;
    public Button btnLeft;
    public Button btnRight;

    public Button btnNewspaper;

}
