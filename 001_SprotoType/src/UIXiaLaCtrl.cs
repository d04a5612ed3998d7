using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The ten prebuilt dropdown lists of UIXiaLaScreen, one per list style and direction: each has
/// its scroll view, the row template and the content the rows go under.
/// </summary>
public class UIXiaLaCtrl : UICtrlBase
{
    public ScrollRect scrollRect;
    public ScrollRect scrollRect1;
    public ScrollRect scrollRect2;
    public ScrollRect scrollRect3;
    public ScrollRect scrollRect4;
    public ScrollRect scrollRect5;
    public ScrollRect scrollRect6;
    public ScrollRect scrollRect7;
    public ScrollRect scrollRect8;
    public ScrollRect scrollRect9;

    public Transform content;
    public Transform content1;
    public Transform content2;
    public Transform content3;
    public Transform content4;
    public Transform content5;
    public Transform content6;
    public Transform content7;
    public Transform content8;
    public Transform content9;

    public CommonDropDownNewItemCtrl itemCtrl;
    public CommonDropDownNewItemCtrl itemCtrl1;
    public CommonDropDownNewLTItemCtrl itemCtrl2;
    public CommonDropDownNewLTItemCtrl itemCtrl3;
    public CommonDropDownNewItemCtrl itemCtrl4;
    public CommonDropDownNewLTItemCtrl itemCtrl5;
    public CommonDropDownNewItemCtrl itemCtrl6;
    public CommonDropDownNewItemCtrl itemCtrl7;
    public CommonDropDownNewLTItemCtrl itemCtrl8;
    public CommonDropDownNewDuoItemCtrl itemCtrl9;

    public UIImgHuanPi huanPi;
}
