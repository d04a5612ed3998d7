/*
 * Inspector references for the left panel: its stat rows and the score text.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIXiShuiLeftCtrl : UISubCtrlBase
{
    public List<UIXiShuiLeftItemCtrl> itemCtrls;
    public TextMeshProUGUI txtPf;
}
