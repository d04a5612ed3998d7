using System.Collections.Generic;
using UnityEngine;
using TMPro;

/// <summary>
/// 造化星灵图 右侧 终极潜力
/// </summary>
public class UIPetNewMapSWInfoItem2Ctrl : UISubCtrlBase
{
    /// <summary>
    /// Element 0 is the header and 1 to 5 take values, so each list needs at least 6 entries.
    /// </summary>
    public List<TextMeshProUGUI> txtMins;
    public List<TextMeshProUGUI> txtMaxs;

}
