using UnityEngine.UI;

/// <summary>
/// One list row, with a name label and a gift label.
/// </summary>
public class UIBillboardManorRightItemCtrl : UISubCtrlBase
{
    /// <summary>
    /// 名字
    /// </summary>
    public TMPro.TextMeshProUGUI txtName;
    /// <summary>
    /// 谢礼
    /// </summary>
    public TMPro.TextMeshProUGUI txtGift;
}
