/*
 * Holds the inspector-assigned widgets of the main event panel: its buttons, not-started marker,
 * count and time texts, effect image and skin images.
 */
using Framework;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using SprotoType;
using Data;

public class UIBuLuoShuiJiCtrl : UICtrlBase
{
    public Button btnClose;
    public Button btnStart;
    public Transform noStart;
    public TextMeshProUGUI txtPKNum;
    public TextMeshProUGUI txtStartTime;
    public TextMeshProUGUI txtEndTime;
    public Button btnHuiFang;
    public Image imgEffect;
    public UIImgHuanPi huanPi;
}
