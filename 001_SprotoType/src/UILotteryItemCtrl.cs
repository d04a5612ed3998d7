/*
 * Scene references for one lottery reward slot.
 */
using TMPro;
using UnityEngine.UI;

public class UILotteryItemCtrl : UISubCtrlBase
{
    public Image bg;
    public Image icon;
    public TextMeshProUGUI txtNum;
    public Button btn;
}
