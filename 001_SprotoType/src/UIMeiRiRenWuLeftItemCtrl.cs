/*
 * Widget references for one requirement cell: separate item and pet views with their buttons, plus
 * a count text.
 */
using UnityEngine.UI;
using Sproto;
using SprotoType;
using TMPro;

public class UIMeiRiRenWuLeftItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public CommonPetCtrl petCtrl;
    public TextMeshProUGUI txtNum;
    public Button btnItem;
    public Button btnPet;
}
