/*
 * Holds the references for a screen with a close button, a reusable cell list, one action button
 * and reskinnable images.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UISelectRoleCtrl : UICtrlBase
{
    public Button btnClose;
    public ReuseLayout reuse;
    public Button btnOne;
    public UIImgHuanPi huanPi;   
}
