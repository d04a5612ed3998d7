/*
 * Holds the component bindings for the refinery manual screen: three tabs, the close and tips
 * buttons, the item list layout and the image set.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// UIRefineryManualCtrl 
/// </summary>
public class UIRefineryManualCtrl : UICtrlBase
{
    //ctrl使用说明：将整个界面视为一个物体，将其拆分为几个组件部分，将该物体绑定在这些组件上

    public Tab tabA;
    public Tab tabB;
    public Tab tabC;
    public Button btnClose;
    public Button tips;
    public ReuseLayout reuseLayout;
    public UIImgHuanPi huanPi;
}
