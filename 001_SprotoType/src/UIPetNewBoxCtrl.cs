/*
 * Holds inspector-assigned references for a pet detail box: experience and health bars with their
 * texts, paired text fields for four stats, add and minus buttons, loyalty, melt, growth and power
 * labels, and a nested info control.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIPetNewBoxCtrl : UISubCtrlBase
{
    public Image expBar;
    public TextMeshProUGUI expText;
    public TextMeshProUGUI txtHp;
    public TextMeshProUGUI txtMWHp;
    public TextMeshProUGUI txtAtc;
    public TextMeshProUGUI txtMWAtc;
    public TextMeshProUGUI txtDef;
    public TextMeshProUGUI txtMWDef;
    public TextMeshProUGUI txtAgi;
    public TextMeshProUGUI txtMWAgi;
    public Button add;
    public Button minus;
    public TextMeshProUGUI loyal;
    public UISetProperty property;
    public TextMeshProUGUI melt;
    public TextMeshProUGUI allGrow;
    public TextMeshProUGUI power;
    public Image hpBar;
    public TextMeshProUGUI hpText;
    public UIPetNewBoxInfoCtrl infoCtrl;
}
