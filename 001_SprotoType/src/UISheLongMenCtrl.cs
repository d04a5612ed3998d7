/*
 * Holds public references for a UICtrlBase view: a list of UISheLongMenPlayer entries, text
 * labels, images, buttons, transforms and a UIImgHuanPi skin. It contains no logic of its own;
 * other code reads and drives these fields.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Collections.Generic;

public class UISheLongMenCtrl : UICtrlBase
{
    /// <summary>
    /// One UISheLongMenPlayer per list entry.
    /// </summary>
    public List<UISheLongMenPlayer> playerctrls;

    public TextMeshProUGUI txtFanghao;
    public TextMeshProUGUI txtKanPai;
    public TextMeshProUGUI txtJiangchi;
    public TextMeshProUGUI txtTishi;
    public Image imgTishi;
    public Image imgJishi;
    public TextMeshProUGUI txtJishi;

    public Button btnZuoXia;
    public Button btnZhunBei;
    public Button btnXiaZhu;
    public Button btnJixu;
    public Button btnFast;
    public Button btnClose;
    public Transform paiXu;
    public Image pai;
    public Button btnBuYao;
    public Button btnKanPai;
    public Button btnNext;
    public Image imgXian;
    public Image imghuoBi;
    public Transform transhuoBi;
    public Image jianchiHuobi;

    public UIImgHuanPi huanPi;
}
