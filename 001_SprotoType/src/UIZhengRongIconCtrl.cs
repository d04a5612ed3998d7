using UnityEngine.UI;

/// <summary>
/// 整容icon
/// </summary>
public class UIZhengRongIconCtrl : UISubCtrlBase
{
    /// <summary>
    /// 图片
    /// </summary>
    public Image imgIcon;
    public Button btn;
    /// <summary>
    /// Shown only while this portrait cell is selected.
    /// </summary>
    public Image imgSelect;
}
