/*
 * Inspector references for this sub-panel: a ReuseLayout, four toggles, an image, left and right
 * buttons with a text, and two more buttons.
 */
using TMPro;
using UnityEngine.UI;

public class UINewFaBuXuanShangRWCtrl : UISubCtrlBase
{
    public ReuseLayout reuse;

    public ToggleBase tog1;
    public ToggleBase tog2;
    public ToggleBase tog3;
    public ToggleBase tog4;

    public Image imgHuobi;
    public Button btnJiaGeLeft;
    public Button btnJiaGeRight;
    public TextMeshProUGUI txtJiaGe;

    public Button btnFB;
    public Button btnInputJG;
}
