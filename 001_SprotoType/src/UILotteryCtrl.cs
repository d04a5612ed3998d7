/*
 * Inspector references read by a lottery screen: buttons for drawing, for the single and ten-draw
 * choices, for the log, for the knapsack and for several other actions. It also holds the gift
 * controller list, a reusable layout, result and time text, two animators and the imgJD and txtJD
 * pair.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 界面逻辑
/// </summary>
public class UILotteryCtrl : UICtrlBase
{
    public Button btnClose;

    public List<UILotteryGiftCtrl> items;

    public Button btnLottery;

    public Button btnLog;

    public Button btnKnapsack;

    public Button btnOne;

    public Button btnTen;

    public UILotteryStartCtrl startCtrl;

    public Button btnDouble;

    public Button btnGet;

    public Button btnBig;

    public Button btnSmall;

    public ReuseLayout reuseLayout;

    public TextMeshProUGUI result;

    public Image image;

    public Transform layout;

    public Image point;

    public Button tips;
    public TextMeshProUGUI txtTime;
    public GameObject timeObj;

    public Animator beijing;

    public Animator deng;
    public TextMeshProUGUI txtOne;

    public TextMeshProUGUI txtTen;

    public Image imgJD;
    public TextMeshProUGUI txtJD;

    public List<Image> images;
}
