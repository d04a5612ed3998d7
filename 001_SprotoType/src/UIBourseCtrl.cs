/*
 * Holds the inspector-assigned references of the Bourse window: the close button, three toggles,
 * currency displays, the buy, stall and record sub-panels, the tishi image and the huanPi set.
 */
using System.Collections.Generic;
using Data;
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIBourseCtrl : UICtrlBase
{
    public Button btnClose;
    public ToggleBase tog1;
    public ToggleBase tog2;
    public ToggleBase tog3;
    public List<UISetCurrecy> currecies;
    public UIBourseBuyCtrl bourseBuyCtrl;
    public UIBourseStallCtrl bourseStallCtrl;
    public UIBourseRecordCtrl bourseRecordCtrl;
    public Image tishi;
    public UIImgHuanPi huanPi;
}
