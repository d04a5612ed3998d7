/*
 * Inspector references for one cost item: the shared item view and its count text.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIXiShuiRightItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public TextMeshProUGUI txtNum;
}
