/*
 * Widget references for the right-hand panel: four toggles, a currency image, left and right
 * buttons around txtJiaGe, txtBaoZheng, a list layout, btnFB, btnInputJG, a title and reskin
 * images.
 */
using TMPro;
using UnityEngine.UI;

public class UIFaBuXuanShangRightCtrl : UISubCtrlBase
{
    public ToggleBase tog1;
    public ToggleBase tog2;
    public ToggleBase tog3;
    public ToggleBase tog4;
    public Image imgHuobi;
    public Button btnJiaGeLeft;
    public Button btnJiaGeRight;
    public TextMeshProUGUI txtJiaGe;
    public TextMeshProUGUI txtBaoZheng;
    public ReuseLayout reuseLayout;
    public Button btnFB;
    public Button btnInputJG;
    public TMPro.TextMeshProUGUI txtTitlle;
    public UIImgHuanPi huanPi;
}
