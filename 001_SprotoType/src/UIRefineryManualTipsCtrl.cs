/*
 * Holds the bindings for the refinery manual tips window: the text label, the rect rebuilt after
 * the text is set, and the image set.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// UIRefineryManualTipsCtrl 
/// </summary>
public class UIRefineryManualTipsCtrl : UICtrlBase
{    
    //ctrl使用说明：将整个界面视为一个物体，将其拆分为几个组件部分，将该物体绑定在这些组件上

    public TextMeshProUGUI symbolText;
    public RectTransform rect;
    public UIImgHuanPi huanPi;
}
