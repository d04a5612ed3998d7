/*
 * Holds two groups of background objects and two text fields. The background screen switches
 * between the groups by mode.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class UIItemCombinBgCtrl : UISubCtrlBase
{
    public List<GameObject> bg1;
    public List<GameObject> bg2;
    public TextMeshProUGUI txtInfo;
    public TextMeshProUGUI txtStage;
}
