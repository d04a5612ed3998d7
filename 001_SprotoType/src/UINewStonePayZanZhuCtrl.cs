/*
 * Widgets for UINewStonePayZanZhuScreen; itemCtrl is a hidden template cloned into transSC or
 * transZC for each reward.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// UI新储值--赞助/见UINewStonePayZanZhu
/// </summary>
public class UINewStonePayZanZhuCtrl : UISubCtrlBase
{
    public Image imgSc;
    public Image imgAgn;
    public UINewStonePayZanZhuLiBaoCtrl itemCtrl;


    public TMPro.TextMeshProUGUI txtZaiC;
    public Transform transSC;
    public Transform transZC;
    public ReuseLayout reuse;

    public TMPro.TextMeshProUGUI txtYuePice;
    public Button btnYue;

}
