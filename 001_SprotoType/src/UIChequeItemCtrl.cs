/*
 * Inspector bindings for one currency option in the cheque list.
 */
using UnityEngine.UI;
using TMPro;

public class UIChequeItemCtrl : UISubCtrlBase
{
    // 图标
    public Image icon;
    public Image select;
    public TextMeshProUGUI txtNum;
    public Button btn;
}
