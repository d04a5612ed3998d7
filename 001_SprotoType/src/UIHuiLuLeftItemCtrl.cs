/*
 * Widgets of one item cost row: item icon, three marker images and count label.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIHuiLuLeftItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;

    public Image imgKuang;

    public Image imgAdd;

    public Image imgGou;

    public TextMeshProUGUI txtNum;
}
