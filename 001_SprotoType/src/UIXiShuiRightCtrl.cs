/*
 * Inspector references for the right panel: pet name, level and model image, cost templates with
 * four layout parents and a divider, and three buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIXiShuiRightCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtLevel;
    public RawImage raw;
    public UIXiShuiRightItemCtrl itemCtrl;
    public Transform trans;
    public Transform trans1;
    public TextMeshProUGUI txtHuoBi;
    public Transform trans2;
    public Transform trans3;
    public Image imgline;
    public Button btnRZ;
    public Button btnOk;
    public Button btnBaoCun;
}
