/*
 * Holds the view references that UIFamilyTimeScreen fills in: a hidden row template and its Layout
 * parent, plus the manor icon, name and time text.
 */
using Data;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIFamilyTimeCtrl : UICtrlBase
{
    public UIFamilyTimeItemCtrl timeItemCtrl;
    public Transform Layout;
    public Image icon;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtTime;
    public UIImgHuanPi huanPi;
}
