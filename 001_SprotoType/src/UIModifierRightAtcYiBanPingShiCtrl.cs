using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;
using DG.Tweening;
/// <summary>
/// Widgets assigned in the editor. Each option pairs a button with an image. Some add a drop-down,
/// or an input field with its own set button and container transform.
/// </summary>
public class UIModifierRightAtcYiBanPingShiCtrl : UISubCtrlBase
{
    //气场
    public Button btnQiCong;
    public Image imgQiCong;
    public CommonNewDropDown dropDownQiCong;
    //战场
    public Button btnZhanCong;
    public Image imgZhanCong;
    public CommonNewDropDown dropDownZhanCong;
    //装换
    public Button btnZhuanHuan;
    public Image imgZhuanHuan;
    public Button setZhuanHuan;
    //指挥体
    public Button btnZhiHui;
    public Image imgZhihui;
    public Button setZhihui;

    /// <summary>
    /// This option has only a button and an image, with no drop-down, input or set button.
    /// </summary>
    public Button btnShouHuan;
    public Image imgShouHuan;
    //减速被雪
    public Button btnJLbuXue;
    public Image imgJLbuXue;
    public CommonNewDropDown dropDownJL;
    public TMP_InputField txtJLRw;
    public Button btnJLRwSet;
    public Transform transJLRw;
    public TMP_InputField txtJLCw;
    public Button btnJLCwSet;
    public Transform transJLCw;
    //武炮禁气象
    public Button btnWpbuQi;
    public Image imgWpbuQi;
    public TMP_InputField txtWpBq;
    public Button btnWpBqSet;
    public Transform transWpBq;
    //声能禁气象干扰
    public Button btnMDjbuQi;
    public Image imgMDjbuQi;
    public TMP_InputField txtMWpBq;
    public Button btnMWpBqSet;
    public Transform transMWpBq;
}
