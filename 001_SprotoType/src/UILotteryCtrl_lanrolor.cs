/*
 * Holds the inspector-assigned references for a lottery screen's UI: images, texts, a row of
 * buttons, a parent transform and reskin images. It has no logic of its own.
 */
using Data;
using SprotoType;
using TMPro;
using UnityEngine.UI;

public class UILotteryCtrl_lanrolor : UICtrlBase
{
    public Image imgXingYun;
    public TMPro.TextMeshProUGUI txtXingYun;

    public int chouKaCiShu;
    public Button btn1;
    public Button btn5;
    public Button btn10;
    public Button btnClose;
    public Button btnWanFaShuoMing;
    public Button btnCangKu;
    public Button btnRiZhi;
    public Button btnYiJianGouMai;
    public TextMeshProUGUI txtKaPianShuLiang;
    public Image imgMask;
    public Button skipAni;
    public UnityEngine.Transform parent;
    public UIImgHuanPi huanPi;

}
