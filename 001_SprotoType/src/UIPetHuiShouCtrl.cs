/*
 * References for a paged list: reusable layout, page buttons, page label and action button.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIPetHuiShouCtrl : UISubCtrlBase {

    public ReuseLayout reuse;

    public Button btnLeft;
    public Button btnRight;
    public TextMeshProUGUI txtPage;

    public Button btn;
}
