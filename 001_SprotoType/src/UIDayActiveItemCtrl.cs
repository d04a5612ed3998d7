/*
 * Holds the name, description and points texts of one activity row.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIDayActiveItemCtrl : UISubCtrlBase {
    public TextMeshProUGUI Name;
    public TextMeshProUGUI Info;
    public TextMeshProUGUI num;
}
