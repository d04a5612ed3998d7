/*
 * Holds a list of text references for one item detail section.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class ItemRightInfoDataCtrl : UISubCtrlBase
{
    public List<TextMeshProUGUI> symbols;

}
