/*
 * Holds the inspector references for a compact chat line: its tag label, tag image, message text
 * and tag sprites.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using SprotoType;

public class ChatSimpleCtrl : UISubCtrlBase
{
    public TextMeshProUGUI tmpTag;
    public TextMeshProUGUI tmp;
    public Image imgTag;
    public List<Sprite> sprs;
}
