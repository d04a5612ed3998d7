/*
 * Serializable widget set for one reward slot, which UIMeiRiHuoYueScreen wraps in a
 * UIMeiRiHuoYueItemScreen sub-screen.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class UIMeiRiHuoYueItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;

    public GameObject eff;

    public Image imgGet;

    public TextMeshProUGUI txtNum;

    public Image imgOk;

    public Button btn;
}
