/*
 * Holds the references for one pick cell: selection marker, icon, level image, name, count text
 * and button.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UISelectPetItemCtrl : UISubCtrlBase
{
    public GameObject select;
    public Image icon;
    public Image level;
    public TextMeshProUGUI _name;
    public Button btn;
    public TextMeshProUGUI textNum;
}
