/*
 * Holds a close button, five parallel lists of text fields, a total text and a skin-swap component
 * for a screen to fill.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public class UINewPetGrowCtrl : UICtrlBase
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
