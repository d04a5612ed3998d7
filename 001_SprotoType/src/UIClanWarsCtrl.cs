/*
 * Holds references for a title text, a time text, one button and a UIImgHuanPi.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIClanWarsCtrl : UICtrlBase
{
    public TextMeshProUGUI txtTitle;
    public TextMeshProUGUI txtTime;
    public Button btn;
    public UIImgHuanPi huanPi;
}
