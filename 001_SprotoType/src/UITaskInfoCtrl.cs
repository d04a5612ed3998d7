/*
 * Holds the inspector references for the task info window: its close button, left and right
 * panels, scroll view, skin images and four transforms.
 */
using UnityEngine;
using UnityEngine.UI;

public class UITaskInfoCtrl : UICtrlBase
{
    public Button btnClose;
    public UITaskInfoLeftCtrl leftCtrl;
    public UITaskInfoRightCtrl rightCtrl;
    public Transform up;
    public Transform down;
    public Transform up1;
    public Transform down1;
    public ScrollRect scrollRect;
    public UIImgHuanPi huanPi;
}
