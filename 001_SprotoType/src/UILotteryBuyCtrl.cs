/*
 * Holds the inspector-assigned widgets of the purchase dialog: item display, quantity stepper,
 * input and confirm buttons, price text and skin images.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UILotteryBuyCtrl : UICtrlBase
{
    public UICommonItemCtrl commonItemCtrl;
    public Button subtract;
    public Button add;
    public Button input;
    public TextMeshProUGUI inputNum;
    public Button btnOk;
    public Button btnClose;
    public GameObject pos;
    public TextMeshProUGUI txtPice;
    public UIImgHuanPi huanPi;
}
