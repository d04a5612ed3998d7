/*
 * Widgets of one record row: four value texts, highlight image, click button.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
public class UIXiSuiRZItemCtrl : UISubCtrlBase
{
    public List<TextMeshProUGUI> txts;
    public Image imgSelect;
    public Button btn;
}
