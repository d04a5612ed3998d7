/*
 * Inspector references for the trade record popup: buy and sell tabs, list, close button, skin.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public class UIRecordCtrl : UICtrlBase
{
    public ToggleBase togBuy;
    public ToggleBase togSell;
    public ReuseLayout reuseLayout;
    public Button btnClose;
    public UIImgHuanPi huanPi;
}
