/*
 * Holds the inspector-assigned buttons, texts, list layout, position object and skin component for
 * a pay screen; it has no behavior of its own.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIPayNTCtrl : UICtrlBase
{
    public Button btnClose;
    public Button btnRecharge;
    public Button btnKims;
    public Button btnBuyInfo;
    public Button btn;
    public TextMeshProUGUI txtInput;
    public Button btnInput;
    public ReuseLayout reuseLayout;
    public TextMeshProUGUI txtInfo;
    public TextMeshProUGUI txtKims;
    public TextMeshProUGUI txtHas;
    public TextMeshProUGUI txtExplain;
    public GameObject pos;
    public TextMeshProUGUI txtNT;
    public UIImgHuanPi huanPi;
}
