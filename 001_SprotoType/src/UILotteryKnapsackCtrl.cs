/*
 * Scene references for the depot window. SetImg writes images[0] to images[4], so the list needs
 * at least five entries.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine.UI;

public class UILotteryKnapsackCtrl : UICtrlBase
{
    public Button btnClose;
    public ReuseLayout reuseLayout;
    public List<Image> images;
    public TextMeshProUGUI txtCiShu;
    public UILotteryKnapsackd_melnorio m_UILotteryKnapsackd_melnorio;
}
