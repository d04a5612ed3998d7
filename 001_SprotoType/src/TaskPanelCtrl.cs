/*
 * Holds references for the task panel: the show button, the task and team toggles with their
 * labels, the two sub-controllers, the detail object and two containers.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Data;
using Framework;
using TMPro;

public class TaskPanelCtrl : UISubCtrlBase
{
    public Button btnShow;
    public Toggle btnTask;
    public Toggle btnTeam;
    public TextMeshProUGUI txtTask;
    public TextMeshProUGUI txtTeam;
    public TaskPanelTaskCtrl taskPanelTaskCtrl;
    public TaskPanelTeamCtrl taskPanelTeamCtrl;
    public GameObject detail;
    public Transform team;
    public Transform task;
}
