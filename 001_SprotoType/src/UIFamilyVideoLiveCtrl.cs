/*
 * Holds the scene references for the live tab: the header name and time texts, and two ReuseLayout
 * lists.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIFamilyVideoLiveCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtTime;

    public ReuseLayout topLayout;

    public ReuseLayout reuseLayout;

}
