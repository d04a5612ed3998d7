/// <summary>
/// 抽奖UI控制器
/// </summary>
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Sub-controller holding only a list of images, with no behaviour of its own.
/// </summary>
public class UILotteryStartCtrl : UISubCtrlBase
{
    public List<Image> images;
}
