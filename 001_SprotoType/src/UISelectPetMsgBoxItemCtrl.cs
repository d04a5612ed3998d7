/*
 * Fields for one pet row: portrait, name, HP, attribute icons, click button and selection mark.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Data;
using SprotoType;

public class UISelectPetMsgBoxItemCtrl : UISubCtrlBase
{
    public CommonPetCtrl petCtrl;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtHp;
    public Image[] imgAttrs;
    public Button togClick;
    public Image imgSelect;
}
