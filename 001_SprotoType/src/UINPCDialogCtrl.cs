/*
 * Holds the scene references the NPC dialog screen fills: name and body text, a button template
 * and its parent, a divider line and the reskinnable images.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using SprotoType;

public class UINPCDialogCtrl : UICtrlBase
{
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtContent;
    public Transform funcLayout;
    public GameObject line;
    public Button btnFunc;
    public UIImgHuanPi huanPi;
}
