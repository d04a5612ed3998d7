/*
 * Holds the win and lose objects that the result screen toggles.
 */
using UnityEngine;
using UnityEngine.UI;

public class UILotteryNewResultCtrl : UICtrlBase
{
    public GameObject win;
    public GameObject lose;
}
