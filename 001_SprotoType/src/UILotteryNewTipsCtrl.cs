/*
 * Holds the close button, reusable list and skin images for the lottery tips screen.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UILotteryNewTipsCtrl : UICtrlBase
{
    public Button btnClose;
    public ReuseLayout reuseLayout;
    public UIImgHuanPi huanPi;
}
