/*
 * Holds the widgets of a paged video list: three category toggles, a reusable item layout, page
 * arrows with a page label, and a close button.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIVideoCtrl : UICtrlBase
{
    public ToggleBase togFamly;         //聊天室
    public ToggleBase togTurbulence;     //湍流
    public ToggleBase togFamlyLive;     //家族直播
    public ReuseLayout reuseLayout;
    public Button btnLeft;
    public Button btnRight;
    public Button btnClose;
    public TextMeshProUGUI txtPage;
    public GameObject btnObj;
    public UIImgHuanPi huanPi;
}
