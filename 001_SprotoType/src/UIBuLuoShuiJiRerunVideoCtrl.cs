/*
 * Holds the widgets of one replay video cell: two raw images, left and right names and numbers,
 * time and bout texts, and a button with its label.
 */
using Framework;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using SprotoType;
using Data;

public class UIBuLuoShuiJiRerunVideoCtrl : UISubCtrlBase
{

    public RawImage leftRaw;
    public RawImage rightRaw;
    public TextMeshProUGUI leftName;
    public TextMeshProUGUI rightName;
    public TextMeshProUGUI txtTime;
    public TextMeshProUGUI leftNum;
    public TextMeshProUGUI rightNum;
    public TextMeshProUGUI txtBout;
    public Button btn;
    public TextMeshProUGUI txtBtn;
}
