/*
 * Widget references that UIChatLogScreen reads: title text, recycled list, left and right page
 * buttons, page label and reskinnable images.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public class UIChatLogCtrl : UICtrlBase
{
    public Button btnClose;
    public TextMeshProUGUI txtName;
    public ReuseLayout reuseLayout;
    public Button btnLeft;
    public Button btnRight;
    public TextMeshProUGUI txtPage;
    public UIImgHuanPi huanPi;
}
