/*
 * Inspector bindings for the cheque screen. input is a button that opens a number popup, and
 * itemCtrl is the template cloned under trans.
 */
using UnityEngine.UI;
using TMPro;
using UnityEngine;

// 支票
public class UIChequeCtrl : UICtrlBase
{
    public Button btnClose;
    public Button input;
    public TextMeshProUGUI numText;
    public GameObject select1;
    public Button exchange;
    public GameObject content;
    public UIChequeItemCtrl itemCtrl;
    public GameObject trans;
    public UIImgHuanPi huanPi;
}
