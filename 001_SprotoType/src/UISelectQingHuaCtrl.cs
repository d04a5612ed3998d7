/*
 * Holds the references for the pick screen: close and confirm buttons, the cell list and the
 * reskinnable images.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UISelectQingHuaCtrl : UICtrlBase
{
    public Button btnClose;
    public ReuseLayout reuseLayout;
    public Button btn;
    public UIImgHuanPi huanPi;   
}
