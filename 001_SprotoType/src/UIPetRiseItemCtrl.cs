/*
 * Holds one cost row's item widget plus its red and green count labels.
 */
using UnityEngine;
using SprotoType;
using Data;
using UnityEngine.UI;
using TMPro;

public class UIPetRiseItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl UICommonItem;
    public TextMeshProUGUI red;
    public TextMeshProUGUI green;
}
