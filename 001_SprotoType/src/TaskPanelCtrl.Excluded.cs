/*
 * Holds the scene references for the task panel: a collapsible detail area with its show button,
 * the task and team tab toggles with their labels, and each tab's sub-panel controller and
 * transform.
 */
using Data;
using SprotoType;
using TMPro;

using UnityEngine;
using UnityEngine.UI;

///
/// TaskPanelCtrl
///
public class TaskPanelCtrl : UISubCtrlBase
{
	public GameObject detail;
	public Button btnShow;
	public Toggle btnTask;
	public Toggle btnTeam;
	public TMP_Text txtTask;
	public TMP_Text txtTeam;
    public TaskPanelTaskCtrl taskPanelTaskCtrl;
    public TaskPanelTeamCtrl taskPanelTeamCtrl;
    public Transform task;
    public Transform team;
}
