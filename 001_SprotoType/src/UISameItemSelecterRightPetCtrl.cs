/*
 * Holds the pet detail panel: picture, star image, name, level, four stat texts, score and the
 * element display.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UISameItemSelecterRightPetCtrl : UISubCtrlBase
{
    public Image imgPet;
    public Image imgQuality;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtHp;
    public TextMeshProUGUI txtAtk;
    public TextMeshProUGUI txtDef;
    public TextMeshProUGUI txtAgile;
    public TextMeshProUGUI txtLev;
    public UISetProperty txtEle;
    public TextMeshProUGUI txtPoint;
}
