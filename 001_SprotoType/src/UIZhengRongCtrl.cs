using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 整容: the portrait list, the preview, the colour and turn buttons, and the currency cells
/// cloned from biCtrl under trans.
/// </summary>
public class UIZhengRongCtrl : UISubCtrlBase
{
    public ReuseLayout reuse;
    public Image imgIcon;
    public RawImage raw;
    public Button btnColor;
    public Button btnDir;
    public Button btnOk;
    public UIZhengRonHuoBiCtrl biCtrl;
    public Transform trans;
}
