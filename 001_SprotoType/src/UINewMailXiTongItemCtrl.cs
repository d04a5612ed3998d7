/*
 * Holds the scene references for one system mail row: head, item and pet slots, texts, claim
 * button and grey overlay.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UINewMailXiTongItemCtrl : UISubCtrlBase
{
    public UICommonHeadCtrl headCtrl;
    public UICommonItemCtrl itemCtrl;
    public CommonPetCtrl petCtrl;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtTime;
    public Button btn;
    public UIGrey grey;
    public TextMeshProUGUI txtTisp;
    public TextMeshProUGUI txtOk;
}
