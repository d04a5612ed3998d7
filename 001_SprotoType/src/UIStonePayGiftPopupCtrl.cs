/*
 * Declares the references used by the gift popup, plus the screen parameter that carries the
 * `Role` whose card times and rid the popup reads.
 */
using UnityEngine;
using TMPro;
using SprotoType;
using UnityEngine.UI;

public class UIStonePayGiftPopupCtrl : UICtrlBase
{
    public Button btnReceive;
    public Button btnReceive1;
    public TextMeshProUGUI Tmp;

    public ReuseLayout reuseLayout;
    public Button btnClose;
    public GameObject tips;
    public UIImgHuanPi huanPi;
}

public class UIStonePayGiftPopupScreenParameter : ScreenParameter
{
    public Role role;

    /// <summary>
    /// The role must be non-null; the popup reads its rid and card times as soon as it opens.
    /// </summary>
    public UIStonePayGiftPopupScreenParameter(Role _role)
    {
        role = _role;
    }
}
