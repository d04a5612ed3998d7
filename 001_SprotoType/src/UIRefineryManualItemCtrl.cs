/*
 * Holds the bindings for one refinery manual list cell: a background for each of the three manual
 * types and a common item view.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// UIRefineryManualItemCtrl 
/// </summary>
public class UIRefineryManualItemCtrl : UISubCtrlBase
{
    //ctrl使用说明：将整个子界面视为一个物体，将其拆分为几个组件部分，将该物体绑定在这些组件上

    public GameObject bg1;
    public GameObject bg2;
    public GameObject bg3;
    public UICommonItemCtrl itemCtrl;
}
