/*
 * Widget references for the right panel: progress and reward text, reward item, buttons and a
 * completion image.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIMeiRiRenWuRightCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtJDu;
    public UICommonItemCtrl itemCtrl;
    public TextMeshProUGUI txtJli;
    public Button btnTJ;
    public Button btnXuanShang;
    public TextMeshProUGUI txtXuanshang;
    public Button btnChakanXS;
    public Image imgWC;
}
