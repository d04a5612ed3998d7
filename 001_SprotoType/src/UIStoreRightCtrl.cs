/*
 * Exposes the purchase panel's references: title and description texts, confirm, minus, plus and
 * number-entry buttons, balance and cost texts, two currency icons, a quantity text and pos.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIStoreRightCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtTitle;

    public TextMeshProUGUI txtComtent;

    public Button btnOk;

    public Button btnSub;

    public Button btnAdd;

    public TextMeshProUGUI txtHasDiamond;

    public TextMeshProUGUI txtCost;

    public Button btnInput;

    public Image imgCurrecy;

    public Image imgCurrecy1;

    public TextMeshProUGUI txtNum;

    public GameObject pos;
}
