/*
 * Holds the template task entry that TaskPanelTaskScreen clones once per task.
 */
using UnityEngine;

///
/// TaskPanelTaskCtrl
///
public class TaskPanelTaskCtrl : UISubCtrlBase
{
    public TaskPanelItemCtrl taskPanelItem;
}
