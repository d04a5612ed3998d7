/*
 * Declares a ScreenParameter carrying one Role, and a UICtrlBase subclass holding
 * inspector-assigned buttons, a count text, four attribute controls, item controllers and a
 * UIImgHuanPi.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIResetElementScreenParameter : ScreenParameter
{
    public Role role;
    public UIResetElementScreenParameter(Role _role)
    {
        this.role = _role;
    }
}
public class UIResetElementCtrl : UICtrlBase
{
    public Button btnOk;
    public Button btnClose;

    public TextMeshProUGUI txtNum;

    public UIRoleAttrCtrl earthAttr;
    public UIRoleAttrCtrl waterAttr;
    public UIRoleAttrCtrl fireAttr;
    public UIRoleAttrCtrl windAttr;

    public List<UIResetElementItemCtrl> elementItemCtrls;

    public UIImgHuanPi huanPi;

}
