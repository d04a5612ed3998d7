/*
 * Widget references that UIChatLogInfoScreen fills with one message's sender name, time and text.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIChatLogInfoCtrl : UICtrlBase
{
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtTime;
    public TextMeshProUGUI txtInfo;
    public UIImgHuanPi huanPi;
}
