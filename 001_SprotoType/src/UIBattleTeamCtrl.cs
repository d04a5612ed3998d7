/*
 * Holds the inspector references that UIBattleTeamScreen uses for its draggable team panel.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIBattleTeamCtrl : UICtrlBase
{
    public Transform trans;
    public UIBattleTeamItemCtrl itemCtrl;
    public EventTrigger trigger;
    public Image hight;
    public GameObject open;
    public GameObject close;
    public GameObject pram;
    /// <summary>
    /// Boundary markers: InitPostion reads elements 0, 1 and 3 to get the drag area.
    /// </summary>
    public List<Transform> transforms;
    public UIImgHuanPi huanPi;
}
