/*
 * Declares the purchase dialog's bindings: quantity buttons, input button, confirm, close, price
 * text and skin images. It also declares the dialog's parameter, which carries the item id to buy
 * and a callback that receives the chosen quantity and the matching shop entry.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIChouKaGouMaiCtrl_lanrolor : UICtrlBase
{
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

public class UIChouKaGouMaiScreenParameter : ScreenParameter
{
    public long itemId;
    public UnityAction<int, Data.ShopMallDefine> cb;

    public UIChouKaGouMaiScreenParameter(long _itemId,  UnityAction<int, Data.ShopMallDefine> _cb)
    {
        itemId = _itemId;
        cb = _cb;
    }
}
