/*
 * Holds the widget references the role-creation screen reads: buttons, the name input, the head
 * list layout, the preview image and the attribute rows with their remaining-point texts.
 */
using UnityEngine.UI;
using TMPro;
using System.Collections.Generic;
using UnityEngine;

public class UINewCreateRoleCtrl : UICtrlBase
{
    public Button btnClose;
    public ReuseLayout reuseLayout;
    public Image imgIcon;
    public TMP_InputField inputName;
    public Button btnRoll;
    public RawImage raw;
    public Button btnColor;
    public Button btnDir;
    public TextMeshProUGUI txtAttr;
    public TextMeshProUGUI txtBase;
    /// <summary>
    /// Element attribute rows. The screen creates one UIRoleAttrScreen for each entry.
    /// </summary>
    public List<UIRoleAttrCtrl> uIRoleAttrCtrls;
    /// <summary>
    /// Base attribute rows. List order maps to EBaseAttrType values 0, 1, 2 and so on in
    /// InitSubScreen.
    /// </summary>
    public List<UIRoleBaseAttrCtrl> uIRoleBaseAttrCtrls;
    public Transform rolePos;
    public Button btnCreate;
    public UIImgHuanPi huanPi;
    public UINewCreateRoleCtrl()
    {
    }
}
