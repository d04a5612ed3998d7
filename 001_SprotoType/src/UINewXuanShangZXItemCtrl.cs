/*
 * Holds one list row's button and its name and reward labels.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class UINewXuanShangZXItemCtrl : UISubCtrlBase
{
    public Button btn;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtBC;
}
