/*
 * Exposes the widgets of the daily sign-in screen. It has four threshold labels with matching
 * togBox and imgBox pairs, a running sign-in count label, a help button, a reusable list for the
 * per-day cells, and the skin slots.
 */
using UnityEngine.UI;
using TMPro;

public class UINewMeiRiQianDaoCtrl : UICtrlBase
{
    public Button btnClose;
    public TextMeshProUGUI txtDay1;
    public TextMeshProUGUI txtDay2;
    public TextMeshProUGUI txtDay3;
    public TextMeshProUGUI txtDay4;
    public TextMeshProUGUI txtSigninDay;
    public Button btnRemine;
    public UISigninBtnCtrl togBox1;
    public UISigninBtnCtrl togBox2;
    public UISigninBtnCtrl togBox3;
    public UISigninBtnCtrl togBox4;
    public ReuseLayout reuse;
    public Image imgBox1;
    public Image imgBox2;
    public Image imgBox3;
    public Image imgBox4;

    public UIImgHuanPi huanPi;
}
