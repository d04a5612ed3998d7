/*
 * Holds UI references for a pet growth screen: a close button, five TextMeshPro lists, a total
 * text and a UIImgHuanPi.
 */
using TMPro;
using UnityEngine.UI;
using System.Collections.Generic;

public class UIPetGrowCtrl : UICtrlBase
{
    public Button btnClose;
    public List<TextMeshProUGUI> symbolTexts;
    public List<TextMeshProUGUI> initial;
    public List<TextMeshProUGUI> now;
    public List<TextMeshProUGUI> forecast;
    public List<TextMeshProUGUI> growth;
    public TextMeshProUGUI txtAll;
    public UIImgHuanPi huanPi;
}
