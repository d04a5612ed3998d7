/*
 * Widget references for one duration cell: its button, selection highlight and hour label.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIFaBuXuanShangRightItemCtrl : UISubCtrlBase
{
    public Button btn;
    public Image imgSelect;
    public TextMeshProUGUI txt;
}
