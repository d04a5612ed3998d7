/*
 * Holds the widgets for one role slot in a role-switch list: head, add and lock images, name,
 * level, team and state texts, three state objects and a switch button.
 */
using UnityEngine;
using Framework;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

public class NewSwitchRoleItemCtrl : UISubCtrlBase {
    public Image imgHead;
    public Image imgAdd;
    public Image imgLock;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtLv;
    public GameObject loginState;
    public GameObject offLineState;
    public GameObject onLineState;
    public TextMeshProUGUI txtTeam;
    public TextMeshProUGUI txtState;
    public Button btnSwitch;
    public Image imgStaus;
    public GameObject headObj;
    /// <summary>
    /// Hidden in the Inspector but still public, so other code can read and set them.
    /// </summary>
    [HideInInspector] public long rid;
    [HideInInspector] public int CanCreateNum;
}
