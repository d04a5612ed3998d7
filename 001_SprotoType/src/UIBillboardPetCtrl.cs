/*
 * Scene references for a pet card: model image, element badge slots, four stat labels, a button
 * over the model and the skill widgets.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIBillboardPetCtrl : UISubCtrlBase
{
    public RawImage icon;
    public GameObject[] property;
    public TMPro.TextMeshProUGUI hp;
    public TMPro.TextMeshProUGUI atc;
    public TMPro.TextMeshProUGUI def;
    public TMPro.TextMeshProUGUI agi;
    public Button btn;
    public List<UICommonSkillCtrl> uICommons;

}
