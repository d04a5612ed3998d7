/*
 * Inspector references for the close, OK and No buttons, a ReuseLayout list and reskinnable
 * images.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIZhuanHuanZhanCongCtrl : UICtrlBase
{
    public Button btnClose;
    public ReuseLayout reuseLayout;
    public Button btnOk;
    public Button btnNo;
    public UIImgHuanPi huanPi;


    public UIZhuanHuanZhanCongCtrl()
    {

    }
}
