/*
 * Inspector references for one warehouse cell: button, icon, gou object and text.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UITradingWarehouseItemItemCtrl : UISubCtrlBase
{
    public Button btn;
    public Image icon;
    public GameObject gou;
    public TextMeshProUGUI txt;
}
