/*
 * Widgets of the two-tab log screen: a toggle, panel and recycled list per tab, a conditional
 * text, a total-count text and skin images.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UILotteryNewLogCtrl : UICtrlBase
{
    public Button btnClose;
    public ToggleBase tog1;
    public ToggleBase tog2;
    public GameObject bigSmall;
    public GameObject choujiang;
    public ReuseLayout reuse1;
    public ReuseLayout reuse2;
    public TextMeshProUGUI txt;
    public TextMeshProUGUI txtAll;
    public UIImgHuanPi huanPi;

}
