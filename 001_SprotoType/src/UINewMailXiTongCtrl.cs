/*
 * Scene references for a paged list: the layout, page label, and left and right buttons.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UINewMailXiTongCtrl : UISubCtrlBase
{
    public ReuseLayout reuseLayout;
    public TextMeshProUGUI txtPage;
    public Button btnLeft;
    public Button btnRight;
}
