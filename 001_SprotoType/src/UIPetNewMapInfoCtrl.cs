/*
 * Holds the inspector-assigned references for the left info panel: the raw image for the selected
 * pet model, its property display, stat texts, skill list, name, description text and the catch
 * and synthesis buttons that UIPetNewMapInfoScreen drives.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

/// <summary>
/// 造化星灵图 左侧信息界面
/// </summary>
public class UIPetNewMapInfoCtrl : UISubCtrlBase
{
    public RawImage raw;
    public UISetProperty property;
    public UIPetNewMapSWInfoCtrl mapSWInfoCtrl;

    #region//UI_Allocation三围
    [Header("三围")]
    public List<TextMeshProUGUI> texts;
    #endregion
    #region//UI_Activation逆鳞技能
    [Header("逆鳞技能")]
    public ReuseLayout skills;
    #endregion
    #region AllType
    public GameObject nameObj;
    public TextMeshProUGUI _name;
    public Button btnArrest;
    public Button btnSynthesis;
    public TextMeshProUGUI txtJS;
    #endregion
}
