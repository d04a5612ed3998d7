/*
 * Inspector references for one power-pay entry: three buttons, an item widget and a transform.
 */
using UnityEngine;
using UnityEngine.UI;
using Data;

public class UIPayPowerItemCtrl : UISubCtrlBase
{
    public Button btnPay;
    public Button btnGet;
    public Button btn;
    public UICommonItemCtrl CommonItem;

    public Transform trans;
}
