/*
 * Widgets of one top-up cell. UINewStonePayZanZhuItemScreen fills icon, txtNum, txtPice and the
 * imgGet bonus group for rechargeType 0, and the imgTe group for other types.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// UI新储值--赞助元宝组/见UINewStonePayZanZhu
/// </summary>
public class UINewStonePayZanZhuItemCtrl : UISubCtrlBase
{
    public Button btn;

    public Image imgIcon;
    public TMPro.TextMeshProUGUI txtNum;

    public Image imgZs;
    public TMPro.TextMeshProUGUI txtZS;
    public TMPro.TextMeshProUGUI txtPice;

    public Image imgGet;

    public Image imgTe;
    public TMPro.TextMeshProUGUI txtFan;

    public TMPro.TextMeshProUGUI txtGet;
    public TMPro.TextMeshProUGUI txtTePice;

    public TMPro.TextMeshProUGUI txtBi;
}
