using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// UI 悬赏的UI Controller
/// </summary>
public class UIXuanShangCtrl : UICtrlBase
{
    /// <summary>
    /// 关闭按钮
    /// </summary>
    public Button btnClose;

    public ToggleBase tog1;     // tog1 光场
    public ToggleBase tog2;     // tog2 我的
    public ToggleBase tog3;     // tog3 日志

    /// <summary>
    /// There is one sub-controller per tab, matching tog1, tog2 and tog3 by the names in their
    /// comments.
    /// </summary>
    public UIXuanShangGuangChangCtrl guangChangCtrl;    // 光场的Ctrl
    public UIXuanShangMyCtrl shangMyCtrl;               // 我的Ctrl
    public UIXuanShangLogCtrl ShangLogCtrl;             // 日志Ctrl

    public UIImgHuanPi huanPi;      // 换皮图片变量
}
