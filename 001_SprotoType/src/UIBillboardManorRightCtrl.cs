using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Right panel of the collection board: leader portrait, leader and family names, occupation
/// condition and a scrolling list.
/// </summary>
public class UIBillboardManorRightCtrl : UISubCtrlBase
{
    /// <summary>
    /// 族长头像
    /// </summary>
    public RawImage raw;
    /// <summary>
    /// 族长名字
    /// </summary>
    public TMPro.TextMeshProUGUI shaikhName;
    /// <summary>
    /// 家族名字
    /// </summary>
    public TMPro.TextMeshProUGUI familyName;
    /// <summary>
    /// 占领条件
    /// </summary>
    public TMPro.TextMeshProUGUI txtOccupy;
    /// <summary>
    /// 无限上滑
    /// </summary>
    public ReuseLayout reuseLayout;
}
