/*
 * Success image, failure image and close button of the result popup.
 */
using UnityEngine.UI;
using TMPro;
using UnityEngine;
using Data;

public class UILotteryResultCtrl : UICtrlBase
{
    public Image ok;
    public Image no;
    public Button btn;
}
