/*
 * Holds the new find-team view's map and team lists, page arrows, page label and refresh button.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UINewFindTeamCtrl : UISubCtrlBase
{
    public ReuseLayout reuseMap;
    public ReuseLayout reuseTeam;

    public Button btnLeft;
    public Button btnRight;

    public TextMeshProUGUI txtPage;

    public Button btnShuax;

}
