/*
 * Holds the widgets of one date cell: date text, click button and highlight image.
 */
using Framework;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using SprotoType;
using Data;

public class UIBuLuoShuiJiRerunTimeCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtTime;
    public Button btn;
    public Image select;
}
