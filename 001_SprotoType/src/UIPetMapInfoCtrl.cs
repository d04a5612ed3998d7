/*
 * Holds the widget references for a pet map info panel (a raw image, level tabs, property and text
 * lists, a skill layout, name, level, and arrest and synthesis buttons) and has no logic of its
 * own.
 */
using DG.Tweening;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIPetMapInfoCtrl : UISubCtrlBase
{   
    public RawImage raw;
    public List<Tab> level;

    public UISetProperty property;
    public List<TextMeshProUGUI> symbols;
    public List<TextMeshProUGUI> texts;

    public ReuseLayout skills;

    public GameObject nameObj;
    public TextMeshProUGUI _name;

    public Button btnSelectLevel;
    public GameObject imgLevel;

    public Button btnArrest;
    public Button btnSynthesis;

    public Image imgLevelSpr;
}
