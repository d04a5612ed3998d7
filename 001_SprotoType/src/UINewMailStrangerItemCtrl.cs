/*
 * Scene references for one row in the stranger list: selection background, icon, name, online
 * marks, unread badge and buttons.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UINewMailStrangerItemCtrl : UISubCtrlBase
{
    public GameObject bg;
    public Image imgIcon;
    public TextMeshProUGUI txtName;
    public GameObject point;
    public Image line;
    public Image notLine;
    public Button btn;
    public Button btnDel;
    public Button btnAdd;
    public Image imgPoint;
    public TextMeshProUGUI txtPoint;
}
