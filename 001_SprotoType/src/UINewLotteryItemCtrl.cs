/*
 * Widget references for one lottery cell: the item icon and an image whose fillAmount the cell
 * screen animates.
 */
using UnityEngine;
using UnityEngine.UI;

public class UINewLotteryItemCtrl : UISubCtrlBase
{
    public Image imgIcon;
    public Image imgGai;

}
