/*
 * Holds the Inspector-assigned widgets that UIVersionUpdaterScreen fills with update text,
 * progress and sprites.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIVersionUpdaterCtrl : UICtrlBase
{
    public Image imgProgress;
    public Button btnChange;
    public TextMeshProUGUI txtContent;
    public TextMeshProUGUI txtInfo;
    public TextMeshProUGUI txtProgress;
    public UIImgHuanPi huanPi;
}
