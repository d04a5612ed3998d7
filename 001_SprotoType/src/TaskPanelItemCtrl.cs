/*
 * Holds reference data for task panel entries. TaskPanelItemCtrl gathers the title, description,
 * condition, material, pet, kill-pet, cost and NPC sections, with their texts, a material
 * ReuseLayout, nested controllers, a button, selection and background images, and layout elements.
 * The two pet item controllers each pair a CommonPetCtrl with a task text. None of these types has
 * behaviour.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Data;
using Framework;
using TMPro;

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
    /// <summary>
    /// The array is created with two slots, ready for two sprites.
    /// </summary>
    public Sprite[] sprs = new Sprite[2];
    public Image imgBg;
    public LayoutElement[] layouts;
}

public class TaskPanelItemPetItemCtrl : UISubCtrlBase
{
    public CommonPetCtrl petCtrl;
    public TextMeshProUGUI task;
}

public class TaskPanelItemKillPetItemCtrl : UISubCtrlBase
{
    public CommonPetCtrl petCtrl;
    public TextMeshProUGUI task;
}
