/*
 * Inspector references that UIZhiHuiDouScreen reads to wire its buttons, fill rows and swap image
 * sprites.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIZhiHuiDouCtrl : UICtrlBase
{
    public Button btnClose;
    public ReuseLayout reuseLayout;
    public Button btnOk;
    public Button btnNo;
    public UIImgHuanPi huanPi;


    public UIZhiHuiDouCtrl()
    {

    }
}
