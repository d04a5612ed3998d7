/*
 * Holds the scene references for a fast team panel: create and close buttons, two reusable layouts
 * for leaders and members, and a reskin component. Both controller methods are empty.
 */
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.UI;
using UnityEngine.Video;
using TMPro;
using ScrollView = UnityEngine.UI.ScrollRect;
using Text = UnityEngine.UI.Text;
using TMPro_InputField = TMPro.TMP_InputField;
using TMPro_Text = TMPro.TMP_Text;

public class UIFastTeamCtrl : UICtrlBase
{
    public void BindController()
    {
    }
    public void ClearController()
    {
    }
    public Button btnCreate;
    public Button btnClose;
    public ReuseLayout leaderLayout;
    public ReuseLayout memberLayout;
    public UIImgHuanPi huanPi;
}
