/*
 * Holds the inspector-assigned widgets that UIShouJiTijiaoScreen casts its ctrl to and drives: a
 * count label, three ReuseLayout lists, a RawImage for the pet model, stat labels, the imgXing
 * images toggled against starInfo thresholds, and the three buttons whose visibility the screen
 * switches.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIShouJiTijiaoCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtSji;
    public ReuseLayout reuseLayout;
    public ReuseLayout petReuse;

    public RawImage raw;
    public TextMeshProUGUI txtPoint;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtLevel;
    public UISetProperty setProperty;

    public TextMeshProUGUI txtHp;
    public TextMeshProUGUI txtAtc;
    public TextMeshProUGUI txtDef;
    public TextMeshProUGUI txtAig;
    public TextMeshProUGUI txtHuiLu;


    public List<Image> imgXing;
    public TextMeshProUGUI txtAllPoint;
    public TextMeshProUGUI txtXi;
    public ReuseLayout reuseJiangLi;

    public TextMeshProUGUI txtTiJiao;
    public TextMeshProUGUI txtJiangLiTishi;

    public Button btnTiJiao;
    public TextMeshProUGUI txtNoTishi;
    public TextMeshProUGUI txtTijiaoTishi;

    public Button btnQingChu;
    public Button btnChongZi;
}
