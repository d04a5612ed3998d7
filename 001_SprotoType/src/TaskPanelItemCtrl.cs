using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Data;
using Framework;
using TMPro;

/// <summary>
/// Inspector references for one task detail entry. It groups the title, description, conditions,
/// materials, pets, cost and npc sections, with sprs holding its sprites.
/// </summary>
public class TaskPanelItemCtrl : UISubCtrlBase
{
    public GameObject goTitle;
    public GameObject goDes;
    public GameObject goConditions;
    public GameObject goMat;
    public GameObject petGo;
    public GameObject killpet;
    public GameObject goCost;
    public GameObject goNpc;
    public Image imgType;
    public TextMeshProUGUI txtTitle;
    public TextMeshProUGUI txtDetail;
    public TextMeshProUGUI txtConditions;
    public TextMeshProUGUI txtCost;
    public TextMeshProUGUI txtWait;
    public ReuseLayout reuseLayoutMat;
    public TaskPanelItemPetItemCtrl taskPanelCtrl;
    public TaskPanelItemKillPetItemCtrl killPetItemCtrl;
    public UITaskPanelNpcItemCtrl npcItemCtrl;
    public Button btn;
    public Image imgSelect;
    public List<Sprite> sprs;
}
