/*
 * Time text, close button, reusable list and image slots of the reward detail screen.
 */
using UnityEngine.UI;
using TMPro;
using UnityEngine;
using Data;
using System.Collections.Generic;

public class UILotteryLogLookCtrl : UICtrlBase
{
    public TextMeshProUGUI txtTime;
    public Button btnClose;
    public ReuseLayout reuseLayout;
    public List<Image> images;
    
}
