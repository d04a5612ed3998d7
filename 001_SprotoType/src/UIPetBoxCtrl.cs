/*
 * Declares public references to UI widgets (bar images and texts for experience and HP, stat
 * texts, buttons, a property setter, a layout and a skill image) and holds no behaviour of its
 * own.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using Sproto;
using SprotoType;

public class UIPetBoxCtrl : UISubCtrlBase
{
    public Image expBar;
    public TextMeshProUGUI expText;
    public Image hpBar;
    public TextMeshProUGUI hpText;
    public TextMeshProUGUI txtHp;
    public TextMeshProUGUI txtAtc;
    public TextMeshProUGUI txtDef;
    public TextMeshProUGUI txtAgi;
    /// <summary>
    /// add and minus are only declared here, and this class attaches no click listeners to them.
    /// </summary>
    public Button add;
    public Button minus;
    public TextMeshProUGUI loyal;
    public UISetProperty property;
    public TextMeshProUGUI melt;
    public TextMeshProUGUI allGrow;
    public TextMeshProUGUI power;
    public Button btnGrowth;
    public ReuseLayout reuseLayout;
    public Image imgSkill;
    public Button btnJiaoHuan;
    public Button btnQuXiao;
}
