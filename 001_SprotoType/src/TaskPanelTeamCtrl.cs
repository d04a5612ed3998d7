/*
 * References for the team tab: the member list layout, an empty placeholder, and the create and
 * find buttons.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

///
/// TaskPanelTeamCtrl
///
public class TaskPanelTeamCtrl : UISubCtrlBase
{
	public ReuseLayout reuseLayout;
	public GameObject emptyGo;
	public Button btnCreate;
	public Button btnFind;
}
