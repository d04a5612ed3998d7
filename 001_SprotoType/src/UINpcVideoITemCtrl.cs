/*
 * Holds the inspector references for one battle report row: the button, time, both sides' names
 * and counts, portraits, win markers and status text.
 */
using UnityEngine.UI;
using TMPro;

public class UINpcVideoItemCtrl : UISubCtrlBase
{
    public Button btnOpen;
    public TextMeshProUGUI txtTime;
    public TextMeshProUGUI txtLeftName;
    public TextMeshProUGUI txtLeftNum;
    public TextMeshProUGUI txtRightName;
    public TextMeshProUGUI txtRightNum;
    public RawImage rawLeft;
    public RawImage rawRight;
    public Image imgLeftWin;
    public Image imgRightWin;
    public TextMeshProUGUI txtContent;
   
}
