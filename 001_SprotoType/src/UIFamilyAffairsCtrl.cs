/*
 * Inspector-assigned widgets for the family affairs panel: family info texts, tenet, icon, hint
 * image and exit, apply, edit and gift buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIFamilyAffairsCtrl : UISubCtrlBase
{
    public TextMeshProUGUI familyName;
    public TextMeshProUGUI familyID;
    public TextMeshProUGUI patriarchName;
    public TextMeshProUGUI population;
    public TextMeshProUGUI dataTime;

    public Button tenet;
    public TextMeshProUGUI tenetText;

    public Button exit;
    public Button apply;
    public Button edit;
    public Button gift;

    public RawImage icon;
    public TextMeshProUGUI exitText;

    public GameObject tenetImg;

    public Image tishi;
}
