/*
 * Widget references for UIXiSuiSaveScreen: four value texts, item row template with container
 * trans, currency text template with container trans2, buttons, skin.
 */
using UnityEngine;
using TMPro;
using System.Collections.Generic;
using UnityEngine.UI;

public class UIXiSuiSaveCtrl : UICtrlBase
{
    public Button btnClose;
    public List<TextMeshProUGUI> txts;
    public UIXiSuiSaveItemCtrl itemCtrl;
    public Transform trans;
    public TextMeshProUGUI txtHuobi;
    public Transform trans2;
    public Button btnOk;
    public UIImgHuanPi huanPi;
}
