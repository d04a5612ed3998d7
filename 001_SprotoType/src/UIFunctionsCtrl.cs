/*
 * Holds the references for the functions panel: a button for each feature entry, the funcTF
 * container, the tishi and jysTiShi indicator images, and the huanPi skin images.
 */
using UnityEngine.UI;
using UnityEngine;
using DG.Tweening;

public class UIFunctionsCtrl : UICtrlBase
{
    public Button btnTeam;
    public Button btnRank;
    public Button btnTrading;
    public Button btnFamly;
    public Button btnRide;
    public Button btnBag;
    public Button btnTask;
    public Button btnShow;
    public Transform funcTF;
    public Button btnMore;
    public Button btnSetting;
    public Button btnVideo;
    public Button btnZuZhan;
    public Image tishi;//新功能提示
    public Button zhanBao;
    public Button luanDou;
    public Image jysTiShi;
    public Button btnWaigua;
    public Button btnShouJi;
    public Button btnQinghua;
    public UIImgHuanPi huanPi;
    public Button btnMeiriRw; // 每日任务按钮
}
