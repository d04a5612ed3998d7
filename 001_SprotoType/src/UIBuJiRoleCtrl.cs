/*
 * Role row widgets: a head control, HP and MP bars with their texts, and a button.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIBuJiRoleCtrl : UISubCtrlBase
{
    public UICommonHeadCtrl headCtrl;
    public Image imgHp;
    public TextMeshProUGUI txtHp;
    public Image imgMp;
    public TextMeshProUGUI txtMp;
    public Button btn;
}
