/*
 * Inspector bindings for the exchange screen: two reusable lists, the combine button, several text
 * fields, the cGCtrl material-slot template and an fHCtrl template.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// 功德碑兑换界面
/// </summary>
public class UIDuiHuanCtrl : UICtrlBase
{
    public Button btnClose;
    public ReuseLayout itemReuseLayout;
    public ReuseLayout desReuseLayout;
    public Button btnCombin;
    public Transform up;
    public Transform down;
    public TextMeshProUGUI txtCg;
    public Transform trans;
    public Transform transItem;
    public UIDuiHuanCGCtrl cGCtrl;
    public UIDuiHuanFHCtrl fHCtrl;
    public Transform transFH;
    public TextMeshProUGUI txtFH;
    public TextMeshProUGUI txtBuFen;
    public TextMeshProUGUI txtTips;
    public TextMeshProUGUI txtBtn;

    public UIImgHuanPi huanPi;
}
