/*
 * Holds the dialog's close, delete and cancel buttons, its skill view and its huanPi image set.
 */
using UnityEngine.UI;
using TMPro;

public class UIDelSkillCtrl : UICtrlBase
{
    public Button btnClose;
    public Button btnDel;
    public Button btnNo;

    public UICommonSkillCtrl skillCtrl;

    public UIImgHuanPi huanPi;

}
