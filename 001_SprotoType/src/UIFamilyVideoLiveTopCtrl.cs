/*
 * Holds the text fields of one guild row in the top list.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
public class UIFamilyVideoLiveTopCtrl : UISubCtrlBase
{
    public List<TextMeshProUGUI> txts;
}
