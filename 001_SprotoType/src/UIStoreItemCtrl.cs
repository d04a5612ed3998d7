/*
 * Exposes one store cell's references: item display, price text, click button, selection
 * highlight, currency icon and imgBang.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIStoreItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;

    public TextMeshProUGUI txtPrice;

    public Button tog;

    public Image select;

    public Image imgCurrecy;

    public Image imgBang;
}
