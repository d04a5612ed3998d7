/*
 * Holds the makeup window's widgets: a close button, four category toggles, a ReuseLayout, a time
 * text, use and add toggles with their text fields, a RawImage, the nested attribute panel
 * controller and huanPi.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIRoleMakeupCtrl : UICtrlBase
{
    public Button btnClose;
    public ToggleBase togChangeRide;
    public ToggleBase togAura;
    public ToggleBase togTria;
    public ToggleBase togTile;
    public ReuseLayout reuseLayout;
    public TMPro.TextMeshProUGUI txtTime;

    public ToggleEx togUse;
    public ToggleEx togAdd;
    public RawImage rawImage;
    public TMPro.TextMeshProUGUI txtUse;
    public TMPro.TextMeshProUGUI txtCancel;

    public TMPro.TextMeshProUGUI txtUseAttr;
    public TMPro.TextMeshProUGUI txtCancelAttr;
    public UIRoleMakeupAttrCtrl attrCtrl;

    public UIImgHuanPi huanPi;


}
