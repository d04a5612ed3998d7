/*
 * Holds the references for one pet slot: the filled panel with name, icon, level and four stat
 * texts, the empty-slot add image, and the slot's click button.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIRongHeItemCtrl : UISubCtrlBase
{
    public Image img;
    public TextMeshProUGUI txtName;
    public Image imgIcon;
    public TextMeshProUGUI txtLevel;
    public UISetProperty SetProperty;
    public TextMeshProUGUI txtHp;
    public TextMeshProUGUI txtAtc;
    public TextMeshProUGUI txtDef;
    public TextMeshProUGUI txtAgi;
    public Image imgAdd;

    public Button btn;
}
