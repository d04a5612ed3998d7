/*
 * Holds the scene references for an activity screen: close, claim and log buttons, a time label
 * and two text labels, a reward item control, two transforms, two status images and huanPi.
 */
using Data;
using DG.Tweening;
using SprotoType;
using UnityEngine;

public class UINewHuoDongCtrl : UICtrlBase
{
    public UnityEngine.UI.Button btnClose;
    public TMPro.TextMeshProUGUI txtTime;
    public TMPro.TextMeshProUGUI txt1;
    public TMPro.TextMeshProUGUI txt2;
    public UICommonItemCtrl ItemCtrl;
    public Transform Trans1;
    public Transform Trans2;
    public UnityEngine.UI.Button btnLingQu;
    public UnityEngine.UI.Button btnLog;
    public UnityEngine.UI.Image imgYiLingQu;
    public UnityEngine.UI.Image imgJieShu;
    public UIImgHuanPi huanPi;
}
