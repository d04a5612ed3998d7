/*
 * References for the synthesis tip dialog: target item, ingredient list, close, synthesize and
 * one-key buttons, and swappable images.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UITipsItemSynthesisCtrl : UICtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public ReuseLayout reuseLayout;
    public Button btnClose;
    public Button btnSynthesis;
    public Button btnkey;

    public UIImgHuanPi huanPi;
}
