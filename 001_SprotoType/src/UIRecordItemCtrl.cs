/*
 * Inspector references for a record row: pet and item displays, price, time, role preview.
 */
using UnityEngine.UI;
using TMPro;

public class UIRecordItemCtrl : UISubCtrlBase
{
    public CommonPetCtrl petCtrl;
    public UICommonItemCtrl itemCtrl;
    public UISetCurrecy setCurrecy;
    public TextMeshProUGUI txtData;
    public RawImage raw;
}
