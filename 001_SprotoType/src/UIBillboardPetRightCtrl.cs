/*
 * Scene references for the right-hand pet panel: a name label, an element setter, stat labels, a
 * model image, a reusable list, a gift label and a submit button.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIBillboardPetRightCtrl : UISubCtrlBase
{
    public TMPro.TextMeshProUGUI txtName;
    public UISetProperty setProperty;

    public TMPro.TextMeshProUGUI txtHp;
    public TMPro.TextMeshProUGUI txtAtc;
    public TMPro.TextMeshProUGUI txtDef;
    public TMPro.TextMeshProUGUI txtAig;
    public TMPro.TextMeshProUGUI txtHuilu;
    public RawImage raw;
    public ReuseLayout reuseLayout;
    /// <summary>
    /// 赠送
    /// </summary>
    public TMPro.TextMeshProUGUI txtGift;
    /// <summary>
    /// 赠送
    /// </summary>
    public Button btnSubmit;
}
