/*
 * Holds the five text fields of one row in the left ranking list.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
public class UINewspaperLeftCtrl : UISubCtrlBase
{
    public List<TextMeshProUGUI> texts;
}
