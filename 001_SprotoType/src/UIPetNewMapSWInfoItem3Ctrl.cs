/*
 * Text references for the point range panel: the min and max level labels plus four rows of values
 * that UIPetNewMapSWInfoItem3Screen fills.
 */
using System.Collections.Generic;
using UnityEngine;
using Spine.Unity;
using TMPro;

/// <summary>
/// 造化星灵图 右侧 加点范围
/// </summary>
public class UIPetNewMapSWInfoItem3Ctrl : UISubCtrlBase
{
    public TextMeshProUGUI txtMinLevel;
    public TextMeshProUGUI txtMaxLevel;
    public List<TextMeshProUGUI> txtMin1s;
    public List<TextMeshProUGUI> txtMin2s;
    public List<TextMeshProUGUI> txtMax1s;
    public List<TextMeshProUGUI> txtMax2s;

}
