/*
 * References for one skill slot: skill widget, type markers, lock overlay.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIBillboardNewSkillCtrl : UISubCtrlBase
{
    public UICommonSkillCtrl skillCtrl;
    public List<Image> imgs;
    public Image imgLock;
}
