using TMPro;
using UnityEngine.UI;

public class UIItemCombinItemCtrl : UISubCtrlBase
{
    public Button btn;
    /// <summary>
    /// Arrow image rotated to show the fold state.
    /// </summary>
    public Image imgArrow;
    public TextMeshProUGUI txt;
}
