/*
 * Holds the negotiate page's references: close button, toggle list, text list, an action button
 * and a UIImgHuanPi.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine.UI;

public class UINegotiateCtrl : UICtrlBase
{
    /// <summary>
    /// 关闭page
    /// </summary>
    public Button btnClose;

    public List<ToggleBase> toggles;

    public List<TextMeshProUGUI> texts;

    public Button btn;

    public UIImgHuanPi huanPi;
}
