/*
 * References for the item panel of the depot-get popup: name, description, content and time text,
 * icon, lock toggle, bind image, four element labels, and a quantity selector with subtract, add
 * and input buttons plus its count text.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 界面逻辑
/// </summary>
public class UILotteryDepotGetItemCtrl : UISubCtrlBase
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
}
