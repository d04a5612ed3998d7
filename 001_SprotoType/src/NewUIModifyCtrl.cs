/*
 * Holds the inspector references the change-password screen reads: close and confirm buttons,
 * input fields, the shown code, its refresh button and skin images.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class NewUIModifyCtrl : UICtrlBase
{
    //关闭 按钮
    public Button btnClose;
    //账号
    public TMPro.TMP_InputField mInputAccount;
    //旧密码
    public TMPro.TMP_InputField mInputPassword;
    //新密码
    public TMPro.TMP_InputField mInputPassword1;
    //手机号码
    public TMPro.TMP_InputField mInputPhone;
    /// <summary>
    /// Receives the typed verification code.
    /// </summary>
    public TMPro.TMP_InputField mInpuCode;
    //验证码 
    public TMPro.TextMeshProUGUI txtCode;
    //刷新验证码 按钮
    public Button refresh;
    //确定 按钮
    public Button mBtnChange;
    //使用的精灵 替换遍历
    public List<UnityEngine.UI.Image> images;

}
