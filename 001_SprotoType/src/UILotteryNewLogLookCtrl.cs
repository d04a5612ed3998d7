/*
 * Widgets for the reward detail popup: date text, close button, list and skin images.
 */
using TMPro;
using UnityEngine.UI;

public class UILotteryNewLogLookCtrl : UICtrlBase
{
    public TextMeshProUGUI txtTime;
    public Button btnClose;
    public ReuseLayout reuseLayout;
    public UIImgHuanPi huanPi;
}
