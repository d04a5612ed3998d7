/*
 * Holds one tab cell's button, selection highlight and label text.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIBourseTabItemCtrl : UISubCtrlBase
{
    public Button toggle;
    public Image select;
    public TextMeshProUGUI symbol;
}
