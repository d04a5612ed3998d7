/*
 * Holds the scene references for the main lottery screen: draw buttons, per-item controls, gift
 * images with their counts, result display parts, the btnBuy, btnLog, btnDepot and btnWanf
 * buttons, a progress image with text, and skin images.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UINewLotteryCtrl : UICtrlBase
{
    public Button btnClose;
    public List<UINewLotteryItemCtrl> lotteryItemCtrls;

    public Button btn1;
    public Button btn5;

    public Image imgZhe;
    public KuangGongCtrl kuangGong;
    public Transform trans;
    public Image imgIcon;
    /// <summary>
    /// imgGifts and txtGiftNum are separate lists, so any code that indexes them together needs
    /// them to be the same length.
    /// </summary>
    public List<Image> imgGifts;
    public List<TextMeshProUGUI> txtGiftNum;

    public Image imgZhuan;
    public Button btnFanBei;
    public Button btnLqu;
    public Button btnDa;
    public Button btnXiao;

    public Transform transLieKai;
    public Image imgZhi;
    public Image imgBigSmall;
    public TextMeshProUGUI result;
    public List<Transform> transforms;

    public Button btnBuy;
    public Button btnLog;
    public Button btnDepot;
    public Button btnWanf;

    public Image imgJD;
    public TextMeshProUGUI txtJD;
    public Image imgDi;
    public TextMeshProUGUI txtSy;

    public Image imgJian;
    public Image imgFan;
    public UIImgHuanPi huanPi;
}
