/*
 * Holds the widgets of the repository sub-view: the two depot tabs, the item grid, the page
 * buttons and label, unlock, and the editor marker.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIBagRespotiCtrl : UISubCtrlBase
{
    public Tab tabPrivate;
    public Tab tabPublic;
    public ReuseLayout reuseLayout;
    public Button btnLeft;
    public Button btnRight;
    public TextMeshProUGUI txtNum;
    public Button btnExpansion;
    public Image imgEditor;
}
