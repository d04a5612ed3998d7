/*
 * Holds the roleTaskMarketInfo passed to the submission screen and the widget references that
 * UIXuanShangTjScreen reads; ItemCtrl is a template cloned under trans for each requirement.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;




public class UIXuanShangTjScreenParameter : ScreenParameter
{
    public SprotoType.roleTaskMarketInfo marketInfo;

    public UIXuanShangTjScreenParameter(SprotoType.roleTaskMarketInfo _marketInfo)
    {
        marketInfo = _marketInfo;
    }
}

public class UIXuanShangTjCtrl : UICtrlBase
{
    public Button btnClose;
    public TMPro.TextMeshProUGUI txtName;
    public Image imgWC;
    public Image imgWeiWc;
    public UIXuanShangTjItemCtrl ItemCtrl;
    public Transform trans;
    public TMPro.TextMeshProUGUI txtPr;
    public Button btn;
    public UIGrey imgNo;
    public UIImgHuanPi huanPi;
}
