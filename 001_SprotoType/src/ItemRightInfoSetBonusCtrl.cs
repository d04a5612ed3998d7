/*
 * Holds the template text and the container for the set-bonus rows.
 */
using UnityEngine;
using TMPro;

public class ItemRightInfoSetBonusCtrl : UISubCtrlBase
{
    public TextMeshProUGUI symbol;
    public Transform layOut;
}
