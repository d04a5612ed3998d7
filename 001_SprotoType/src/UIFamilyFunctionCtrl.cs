/*
 * Widget references for the member action popup: five action buttons, a positioned container, a
 * label and a skin component.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIFamilyFunctionCtrl : UICtrlBase
{
    public Button addFriend;
    public Button kickedOut;
    public Button reduce;
    public Button assignment;
    public Button invited;
    public Transform trform;
    public TextMeshProUGUI text;
    public UIImgHuanPi huanPi;
}
