using System.Collections.Generic;
using UnityEngine;
using TMPro;

/// <summary>
/// 造化星灵图 右侧 一阶 二阶
/// </summary>
public class UIPetNewMapSWInfoItem4Ctrl : UISubCtrlBase
{
    /// <summary>
    /// Element 0 holds the level bound and the rest take values, so each list needs at least 6
    /// entries.
    /// </summary>
    public List<TextMeshProUGUI> txtMins;
    public List<TextMeshProUGUI> txtMaxs;

}
