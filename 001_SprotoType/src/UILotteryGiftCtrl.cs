/*
 * Scene references for one lottery prize cell.
 */
using UnityEngine;
using UnityEngine.UI;

public class UILotteryGiftCtrl : UISubCtrlBase
{
    public Image bg;
    public Image select;
    public Image icon;
    public GameObject chouone;
    public GameObject hongshan;
}
