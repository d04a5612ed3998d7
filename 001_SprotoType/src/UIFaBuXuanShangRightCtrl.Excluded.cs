/*
 * Holds the scene references for the panel where a currency, a price and a duration are chosen and
 * published: four currency toggles, price text with step and input buttons, deposit text, the
 * publish button and the duration list.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIFaBuXuanShangRightCtrl : UICtrlBase
{
    public Toggle tog1;
    public Toggle tog2;
    public Toggle tog3;
    public Toggle tog4;
    public Image imgHuobi;
    public TMPro.TextMeshProUGUI txtJiaGe;
    public Button btnJiaGeLeft;
    public Button btnJiaGeRight;
    public Button btnInputJG;
    public TMPro.TextMeshProUGUI txtBaoZheng;
    public UIFaBuRenWuShangJinUICtrl fbjin;
    public Button btnFB;
    public ReuseLayout reuseLayout;
}
