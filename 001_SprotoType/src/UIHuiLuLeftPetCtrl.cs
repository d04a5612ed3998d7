/*
 * Widgets of one pet cost row: pet icon, three marker images, count and score labels, and a
 * button.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIHuiLuLeftPetCtrl : UISubCtrlBase
{
    public CommonPetCtrl petCtrl;

    public Image imgKuang;

    public Image imgAdd;

    public Image imgGou;

    public TextMeshProUGUI txtNum;

    public TextMeshProUGUI txtPf;

    public Button btn;

}
