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
    public Image imgBg;
    public Image imgSelect;
    public Image imgType;
    /// <summary>
    /// Index 0 is the icon for task group types 1 and 2; index 1 is used for every other type. Both
    /// are filled in OnInit.
    /// </summary>
    public Sprite[] sprs = new Sprite[2];
    public LayoutElement[] layouts;
    public GameObject petGo;
    /// <summary>
    /// Template cloned once per required pet in UpdatePet.
    /// </summary>
    public TaskPanelItemPetItemCtrl taskPanelCtrl;
    public TMP_Text txtWait;
    public GameObject killpet;
    /// <summary>
    /// Template cloned once per creature to defeat in UpdateKillPet.
    /// </summary>
    public TaskPanelItemKillPetItemCtrl killPetItemCtrl;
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
