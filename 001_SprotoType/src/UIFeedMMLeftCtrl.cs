/*
 * Inspector-set list of slot controls for the left panel, one per fixed item.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIFeedMMLeftCtrl : UISubCtrlBase
{
    public List<UIFeedMMLeftItemCtrl> leftItemCtrls;
}
