/*
 * Widget references that UIFangQiWeiTuoScreen reads: buttons, row template, row container, text
 * and skin.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class UIFangQiWeiTuoCtrl : UICtrlBase
{
    public Button btnClose;
    public UIFangQiWeiTuoItemCtrl tuoItemCtrl;
    public Transform trans;
    public TextMeshProUGUI txtBZJ;
    public Button btnFQ;
    public UIImgHuanPi huanPi;
}
