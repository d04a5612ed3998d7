/*
 * One requirement row holding a pet view, item view and count text.
 */
using UnityEngine;
using TMPro;

public class UIFangQiWeiTuoItemCtrl : UISubCtrlBase
{
    public CommonPetCtrl petCtrl;
    public UICommonItemCtrl itemCtrl;
    public TextMeshProUGUI txtNum;
}
