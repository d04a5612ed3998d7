/*
 * Holds the inspector references for the pet skill store window, including the list, info and
 * price texts, and buttons.
 */
using UnityEngine.UI;

public class UIPetSkillStoreCtrl : UICtrlBase
{
    public ReuseLayout reuseLayout;
    public UICommonSkillCtrl commonSkillCtrl;
    public TMPro.TextMeshProUGUI info;
    public TMPro.TextMeshProUGUI price;
    public Image img;
    public Button btnClose;
    public Button btnLearn;
    public UIImgHuanPi huanPi;
}
