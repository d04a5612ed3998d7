/*
 * Scene references for the suit list: a text template, its container and a vertical layout.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ItemRightInfoCombineCtrl : UISubCtrlBase
{
    public TextMeshProUGUI symbol;
    public Transform layOut;
    public VerticalLayoutGroup group;

}
