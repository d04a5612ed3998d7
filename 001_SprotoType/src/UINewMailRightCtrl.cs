/*
 * Holds the mail panel's name labels, Duihua image and its three mail sub-controls.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public class UINewMailRightCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtName2;
    public Image Duihua;
    public UINewMailXiTongCtrl MailXiTongCtrl;
    public UINewMailHaoYouCtrl HaoYouCtrl;
    public UINewMailStangerCtrl stangerCtrl;
}
