/*
 * Exposes two lists of text fields, txtPros and txtGrades, plus the single texts txtPoint and
 * txtAll, and has no logic of its own.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIFeedMMDownCtrl : UISubCtrlBase
{
    public List<TextMeshProUGUI> txtPros;

    public List<TextMeshProUGUI> txtGrades;

    public TextMeshProUGUI txtPoint;

    public TextMeshProUGUI txtAll;
}
