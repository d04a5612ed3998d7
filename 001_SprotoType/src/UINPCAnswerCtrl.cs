/*
 * View references for the NPC answer dialog and for one answer option. The item screen drives the
 * option's tog button, image, text, title letter and select marker.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UINPCAnswerCtrl : UICtrlBase
{
    public TextMeshProUGUI _name;
    public UINPCAnswerItemCtrl itemCtrl;
    public Transform parent;
    public Button btn;
    public Button btnClose;
    public UIImgHuanPi huanPi;
}

public class UINPCAnswerItemCtrl : UISubCtrlBase
{
    public Button tog;
    public Image img;
    public Image select;
    public TextMeshProUGUI txtContent;
    public TextMeshProUGUI txtTitle;
}
