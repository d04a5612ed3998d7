/*
 * Holds the inspector references for the NPC battle report window, including the page text and
 * paging buttons.
 */
using UnityEngine.UI;
using TMPro;

/// <summary>
/// 战报.
/// </summary>
public class UINpcVideoCtrl : UICtrlBase
{
    public Button btnClose;
    public ReuseLayout reuseLayout;
    public TextMeshProUGUI page;
    public Button btnLeft;
    public Button btnRight;
    public UIImgHuanPi huanPi;
}
