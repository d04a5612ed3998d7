/*
 * Holds the swap panel's serialized references: gem count labels, per-stone item controls, and
 * close and exchange buttons.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UISwapSpiritStoneCtrl : UICtrlBase
{
    public List<TextMeshProUGUI> gemNum;
    public List<UISwapSpiritStoneItemCtrl> stoneItemCtrls;
    public Button btnClose;
    public Button btnExchange;

    public UIImgHuanPi huanPi;
}
