/*
 * Widget references a pet warehouse entry binds: labels, property panel, hp image, two action
 * buttons and a raw image.
 */
using UnityEngine.UI;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class UIPetWarehouseCtrl : UISubCtrlBase
{
    public TextMeshProUGUI _name;
    public List<TextMeshProUGUI> symbols;
    public UISetProperty property;
    public Image hp;
    public Button takeOut;
    public Button deposit;
    public RawImage raw;
}
