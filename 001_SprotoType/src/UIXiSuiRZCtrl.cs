/*
 * Widget references for UIXiSuiRZScreen: close and save buttons, record list, skin.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIXiSuiRZCtrl : UICtrlBase
{
    public Button btnClose;
    public ReuseLayout reuseLayout;
    public Button btnSave;
    public UIImgHuanPi huanPi;
}
