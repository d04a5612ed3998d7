/*
 * Widget references for one cell: several images, three text fields and a button, read by
 * whichever screen drives the cell.
 */
using TMPro;
using UnityEngine.UI;

public class UIDuiHuanPetItemCtrl : UISubCtrlBase
{
    public Image imgIcon;
    public TextMeshProUGUI txtNum;
    public TextMeshProUGUI txtQiangHua;
    public Image petIcon;
    public Image imgAdd;
    public Image imgGou;
    public TextMeshProUGUI txtPoint;
    public Button btn;
}
