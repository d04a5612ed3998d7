/*
 * Holds the inspector references of the trading window and the parameter it is opened with. The
 * parameter's name fills the partner name label when the window initializes.
 */
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UITradingCtrl : UICtrlBase
{
    public Button btnClose;
    public Tab Item;
    public Tab pet;
    public ReuseLayout reuseLayout;
    public Button btnOk;
    public Button btnSell;
    public Button btnUnSell;
    public ReuseLayout mySell;
    public ReuseLayout otherSell;
    public GameObject otherWait;
    public GameObject otherOk;
    public Button btnCancel;
    public TextMeshProUGUI otherName;
    public GameObject endObj;
    public UIImgHuanPi huanPi;
}

public class UITradingScreenParam : ScreenParameter
{
    public long rid;
    public string name;
    public UITradingScreenParam(long _rid, string _name)
    {
        rid = _rid;
        name = _name;
    }
}
