/*
 * Scene references for the calculator panel: display text, digit buttons where list index is the
 * digit entered, clear and confirm buttons, a placement transform and skin images.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 计算器界面控制类
/// </summary>
public class UIJiSuanQiCtrl : UICtrlBase
{
    public TextMeshProUGUI txtShow;
    public List<Button> btnNum;
    public Button txtZreo;
    public Button txtOk;
    public Transform trans;

    public UIImgHuanPi huanPi;
}
