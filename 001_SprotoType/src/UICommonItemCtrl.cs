/*
 * Holds an item cell's button, icon, lock image, count and name texts, plus flags choosing which
 * to show.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UICommonItemCtrl : UISubCtrlBase
{
    public Button btnBg;
    public Image imgIcon;
    public Image imgLock;
    public TextMeshProUGUI txtNum;
    public TextMeshProUGUI txtName;

    public bool showName;
    public bool showNum;
    public bool showLock;

}
