/*
 * Holds the server panel's role list layout, its close and one-key buttons, and the skin images.
 */
using UnityEngine.UI;

public class UISvrPanelCtrl : UICtrlBase
{
    public ReuseLayout mRoleInfoList;
    public Button mBtnClose;
    public Button btnOneKey;
    public UIImgHuanPi huanPi;
}
