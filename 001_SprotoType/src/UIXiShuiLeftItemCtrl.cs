/*
 * Inspector references for one stat row: range and value texts, up/down markers and the fill bar.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIXiShuiLeftItemCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtMinMax;
    public Image imgUp;
    public TextMeshProUGUI txtUp;
    public Image imgDown;
    public TextMeshProUGUI txtDown;
    public TextMeshProUGUI txtNow;
    public Image imgFill;
    
}
