/*
 * Holds the close button, the sign-in sub-control and the skin slots for this screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIMeiRiQianDaoCtrl : UICtrlBase
{
    public Button btnClose;
    public UISigninCtrl signinCtrl;
    public UIImgHuanPi huanPi;
}
