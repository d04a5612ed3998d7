/*
 * Holds the scene references for the skill variant of the depot take screen: item labels and icon,
 * four element labels, count buttons and display, the get button, and a ReuseLayout that lists the
 * item's skills.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UILotteryDepotGetSkillCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtContent;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtDes;
    public TextMeshProUGUI txtTime;
    public Image imgIcon;
    public Toggle togLock;
    public Button btnGet;
    public Image imgBind;
    public TextMeshProUGUI txtWind;
    public TextMeshProUGUI txtWater;
    public TextMeshProUGUI txtFire;
    public TextMeshProUGUI txtEarth;
    public Button btnSub;
    public Button btnAdd;
    public Button input;
    public TextMeshProUGUI txtNum;
    public GameObject pos;
    public GameObject game;
    public ReuseLayout reuseLayout;
}
