/*
 * Holds the inspector-assigned references for the fusion screen: close and action buttons, the
 * slot controls, the result preview widgets and the reskinnable images.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIRongHeCtrl : UICtrlBase
{
    public Button btnClose;
    public List<UIRongHeItemCtrl> heItemCtrls;
    public Image imgIcon;
    public TextMeshProUGUI txtName;
    public UISetProperty SetProperty;
    public Button btn;
    public TextMeshProUGUI txt;
    public UIImgHuanPi huanPi;
}
