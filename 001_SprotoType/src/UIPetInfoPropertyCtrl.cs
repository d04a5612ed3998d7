/*
 * Holds the inspector-assigned UI references for the pet property panel: per-stat text lists for
 * initial, current, forecast and growth values, summary texts, a grow button and a toggle flag.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class UIPetInfoPropertyCtrl : UISubCtrlBase
{
    public List<TMPro.TextMeshProUGUI> initial;
    public List<TMPro.TextMeshProUGUI> now;
    public List<TMPro.TextMeshProUGUI> forecast;
    public List<TMPro.TextMeshProUGUI> growth;

    public TMPro.TextMeshProUGUI allGrow;
    public TMPro.TextMeshProUGUI power;
    public TMPro.TextMeshProUGUI power2;

    public Button grow;

    public bool isOn = false;

    public List<TMPro.TextMeshProUGUI> txts;   //文本组件列表
}
