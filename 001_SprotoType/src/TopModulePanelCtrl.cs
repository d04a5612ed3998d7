/*
 * Holds only Inspector-assigned references for a top module panel (buttons, containers, an alert
 * image and a skin component) and contains no logic of its own.
 */
using Data;
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

public class TopModulePanelCtrl : UICtrlBase
{
    public Button btnOpen;
    public GameObject topFunctions;
    public Button btnPay;
    public Button btnStore;
    public Button btnActivity;
    public Button btnVIP;
    public Button btnLottery;
    public GameObject Object;
    public Button niuniu;
    public Button btnJys;
    public Image jysTiShi;
    public Button btnXuanShang;
    public UIImgHuanPi huanPi;
}
