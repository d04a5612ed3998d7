/*
 * Holds the references for one pick cell: selection image, icon, name, value text and button.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UISelectQingHuaItemCtrl : UISubCtrlBase
{
    public Image imgSelect;
    public Image icon;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtAdd;

    public Button btn;
}
