/*
 * Scene references for the lottery log window: two toggles with matching ReuseLayouts, text
 * fields, and an image list.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UILotteryLogCtrl : UICtrlBase
{
    public Button btnClose;
    public ToggleBase tog1;
    public ToggleBase tog2;
    public GameObject bigSmall;
    public GameObject choujiang;
    public ReuseLayout reuse1;
    public ReuseLayout reuse2;
    public TextMeshProUGUI txt;
    public TextMeshProUGUI txtAll;
    public List<Image> images;
}
