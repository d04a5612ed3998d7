/*
 * Scene references: close, start and btnHuiFang buttons, noStart marker, PK count text, start and
 * end times, effect image, huanPi.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class UINewLuanDouCtrl : UICtrlBase
{
    public Button btnClose;
    public Button btnStart;
    public Transform noStart;
    public TMPro.TextMeshProUGUI txtPKNum;
    public TMPro.TextMeshProUGUI txtStartTime;
    public TMPro.TextMeshProUGUI txtEndTime;
    public Button btnHuiFang;
    public Image imgEffect;
    public UIImgHuanPi huanPi;
}
