/*
 * Exposes the text templates, container and section headers that the makeup attribute lines are
 * cloned from.
 */
using UnityEngine;

public class UIRoleMakeupAttrCtrl : UISubCtrlBase
{
    public TMPro.TextMeshProUGUI txtAttr;
    public TMPro.TextMeshProUGUI txtSkill;
    public Transform parent;
    public Transform imgAttr;
    public Transform imgSkill;

}
