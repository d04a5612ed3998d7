/*
 * View references for the UINPCCommonCombin dialog: close and btnCombin buttons, two ReuseLayout
 * lists, up and down transforms, and a huanPi list.
 */
using UnityEngine;
using UnityEngine.UI;

public class UINPCCommonCombinCtr : UICtrlBase
{

    public Button btnClose;

    public ReuseLayout itemReuseLayout;

    public ReuseLayout desReuseLayout;
    public Button btnCombin;

    public Transform up;
    public Transform down;

    public UIImgHuanPi huanPi;
}
