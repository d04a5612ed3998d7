/*
 * Holds the three text fields that one row of the family list fills in.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIClanWarsNumItemCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtFamilyName;
    public TextMeshProUGUI txtFamilyNum;
    public TextMeshProUGUI txtFamilyJoin;
}
