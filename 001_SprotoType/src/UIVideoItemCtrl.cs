/*
 * Holds one video entry's widgets: an open button, time and content labels, and mirrored left and
 * right sides, each with name, number, images and a win marker.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIVideoItemCtrl : UISubCtrlBase
{
    public Button btnOpen;
    public TextMeshProUGUI txtTime;
    public TextMeshProUGUI txtLeftName;
    public TextMeshProUGUI txtLeftNum;
    public TextMeshProUGUI txtRightName;
    public TextMeshProUGUI txtRightNum;
    public RawImage rawLeft;
    public RawImage rawRight;
    public Image imgLeft;
    public Image imgRight;
    public Image imgLeftWin;
    public Image imgRightWin;
    public TextMeshProUGUI txtContent;
}
