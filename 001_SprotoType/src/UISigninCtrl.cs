/*
 * References for the sign-in panel: four milestone labels, chest buttons and highlight images
 * paired by number, the day-count text, a help button and the reusable list of daily reward cells.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UISigninCtrl : UISubCtrlBase
{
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
}
