/*
 * View references for one task-list row: images, name and stage texts, and a button.
 */
using UnityEngine;
using UnityEngine.UI;

public class UITaskInfoLeftItemCtrl : UISubCtrlBase
{
    public Image imgSelect;
    public Image imgZhu;
    public TMPro.TextMeshProUGUI txtName;
    public TMPro.TextMeshProUGUI txtStage;
    public Image imgTuJX;
    public Image imgTuWC;
    public Button btn;


}
