/*
 * Holds the buttons and text fields of the role info page, which UISettingRoleInfoScreen fills
 * from Role.Instance and wires to its click handlers.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UISettingRoleInfoCtrl : UISubCtrlBase
{
    public Button btnLoginOutAll;
    public Button btnTransferOrigon;
    public Button btnLoginOut;
    
    public Image imgIcon;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtLev;
    public TextMeshProUGUI txtId;
    public TextMeshProUGUI txtSeverName;
    public TextMeshProUGUI txtLX;
}
