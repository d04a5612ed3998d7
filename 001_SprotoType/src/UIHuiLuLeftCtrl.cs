/*
 * Holds references to UI widgets for a sub-control derived from UISubCtrlBase: text fields,
 * images, a raw image, two buttons, a transform and three nested controllers, UIHuiLuLeftPetCtrl,
 * UIHuiLuLeftItemCtrl and UIHuiLuLeftHuoBiCtrl. It declares no methods, only public fields for
 * other code to set and read.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class UIHuiLuLeftCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtName;
    public Image imgPro1;
    public TextMeshProUGUI txtPro1;
    public Image imgPro2;
    public TextMeshProUGUI txtPro2;
    public RawImage raw;
    public TextMeshProUGUI txtHulu;
    public TextMeshProUGUI txtZhuanS;
    public TextMeshProUGUI txtDji;
    public TextMeshProUGUI txtHp;
    public TextMeshProUGUI txtAtc;
    public TextMeshProUGUI txtDef;
    public TextMeshProUGUI txtAgi;
    public Image imgBao;
    public Button btnTog;
    public Image imgGuan;
    public Image imgKai;
    public Transform trans;
    public UIHuiLuLeftPetCtrl leftPetCtrl;
    public UIHuiLuLeftItemCtrl leftItemCtrl;
    public UIHuiLuLeftHuoBiCtrl leftHuoBiCtrl;
    public Button btn;
    public TextMeshProUGUI txtNum;
}
