/*
 * Widget holder for the payment screen, plus the parameter it is opened with. The parameter
 * carries the product id sent with the recharge request, the price used as the base for currency
 * conversion and coupons, and a language id for the title.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Data;

public class UIPayCtrl : UICtrlBase
{
    public UnityEngine.UI.Button btnClose;
    public UnityEngine.UI.Button btnRecharge;
    public UnityEngine.UI.Button btnKims;
    public UnityEngine.UI.Button btnBuyInfo;
    public UnityEngine.UI.Button btn;
    public TextMeshProUGUI txtExplain;
    public TextMeshProUGUI txtTitleNum;
    public ReuseLayout reuseLayout;
    public TextMeshProUGUI txtHas;
    public TextMeshProUGUI txtInfo;
    public TextMeshProUGUI txtKims;
    public TextMeshProUGUI txtTitle;
    public UIImgHuanPi huanPi;
}

public class UIPayScreenParameter : ScreenParameter
{
    public int Id;
    public int Price;
    public long nameId;

    public UIPayScreenParameter(int _id, int _Price,long _nameId)
    {
        Id = _id;
        Price = _Price;
        nameId = _nameId;
    }
}
