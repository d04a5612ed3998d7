/*
 * Holds the inspector references for one manor log row, which UINpcManorLogItemScreen fills.
 */
using UnityEngine.UI;
using TMPro;
public class UINpcManorLogItemCtrl : UISubCtrlBase
{
    public Image imgIcon;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtFamly;
    public TextMeshProUGUI txtVs;
    public TextMeshProUGUI txtWkf;
    public TextMeshProUGUI txtDd;
    public Button btnLook;
}
