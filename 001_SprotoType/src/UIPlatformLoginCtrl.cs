/*
 * Holds four login button references for the platform login screen and has no logic.
 */
using UnityEngine.UI;

public class UIPlatformLoginCtrl : UICtrlBase
{
    public Button mBtnAccountLogin;

    public Button mBtnCdkey;

    public Button mBtnWeChatLogin;

    public Button mBtnQQLogin;

    public UIPlatformLoginCtrl()
    {
    }
}
