/*
 * Scene references for one task entry, filled by TaskPanelItemScreen: the click button, text
 * fields, section roots that get shown or hidden, the selection and type images, and the template
 * rows cloned for pet and kill-target requirements.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

///
/// itemCtrl
///
public class TaskPanelItemCtrl : UISubCtrlBase
{
    public Button btn;
    public TMP_Text txtTitle;
    public TMP_Text txtCost;
	public TMP_Text txtDetail;
    public GameObject goNpc;
    public UITaskPanelNpcItemCtrl npcItemCtrl;
    public ReuseLayoutMat reuseLayoutMat;
    public GameObject goMat;
    public GameObject goCost;
    public GameObject goConditions;
    public TMP_Text txtConditions;
    public Image imgSelect;
    public Image imgType;
    public GameObject petGo;
    public TaskPanelItemPetItemCtrl taskPanelCtrl;
    public TMP_Text txtWait;
    public GameObject killpet;
    public TaskPanelItemKillPetItemCtrl killPetItemCtrl;
}
