/*
 * Scene references for a mail viewing panel: a layout container, two text fields, close and
 * confirm buttons, and a skin image.
 */
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public class UILookMailCtrl : UICtrlBase
{
    public Transform pos;
    public ReuseLayout reuseLayout;
    public GridLayoutGroup gridLayout;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtinfo;
    public Button btnClose;
    public Button btnOk;
    public UIImgHuanPi huanPi;
}
