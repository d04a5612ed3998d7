/*
 * Holds the inspector references for the manor log window.
 */
using UnityEngine.UI;

public class UINpcManorLogCtrl : UICtrlBase
{
    public Button btnClose;
    public ReuseLayout reuseLayout;
    public UIImgHuanPi huanPi;
}
