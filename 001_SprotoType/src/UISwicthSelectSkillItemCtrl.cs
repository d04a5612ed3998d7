/*
 * Holds the label and button that one row of the skill selection list binds to.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;

public class UISwicthSelectSkillItemCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtContent;
    public Button btn;
}
