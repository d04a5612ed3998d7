/*
 * Holds inspector references for one role slot: head, add and lock images, name and level texts,
 * skill texts, role, ride, auto and switch buttons, team and state labels, and the login badge
 * objects.
 */
using TMPro;
using Data;
using UnityEngine;
using UnityEngine.UI;

public class SwitchRoleItemCtrl : UISubCtrlBase
{
    public Image imgHead;
    public Image imgAdd;
    public Image imgLock;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtLv;
    public TextMeshProUGUI txtRoleSkill;
    public TextMeshProUGUI txtRideSkill;
    public Button btnRole;
    public Button btnRide;
    public Button btnAuto;
    /// <summary>
    /// Only one of loginState, onLineState and offLineState is meant to be active at a time.
    /// </summary>
    public GameObject loginState;  //登录状态根物体
    public GameObject offLineState;//离线状态
    public GameObject onLineState; //游戏中状态
    public TextMeshProUGUI txtTeam;
    public TextMeshProUGUI txtState;
    public Button btnSwitch;
    public Image imgAuto;
    public Image imgStaus;
    public Sprite[] sprs;
    public Image rideSelect;
    public Image petSelect;
    public Transform ridePos;
    public Transform petPos;

    public GameObject headObj;
}
