/*
 * Holds inspector references for a registration panel: account, password and confirmation, phone,
 * verification code with refresh, invite code and skin images.
 */
using UnityEngine;
using UnityEngine.UI;
public class NewUIRegisterCtrl : UICtrlBase
{
    public Button btnClose;//关闭 按钮
    public TMPro.TMP_InputField accon;
    public TMPro.TMP_InputField password;//密码
    public TMPro.TMP_InputField okPassword;
    public TMPro.TMP_InputField phone;
    public TMPro.TMP_InputField mInpuCode;
    public TMPro.TextMeshProUGUI txtCode;
    public Button refresh;
    public Button mBtnReg;//注册 按钮
    public TMPro.TMP_InputField inputYQM;//输入邀请码

    public UIImgHuanPi huanPi;
}
