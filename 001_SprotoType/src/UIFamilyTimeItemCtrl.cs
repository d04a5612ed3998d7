/*
 * View references for one schedule row: the weekday text and the time text.
 */
using TMPro;
using UnityEngine;

public class UIFamilyTimeItemCtrl : UISubCtrlBase
{
    public TextMeshProUGUI week;
    public TextMeshProUGUI dataTime;
}
